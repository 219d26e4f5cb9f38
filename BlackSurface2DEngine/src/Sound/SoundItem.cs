using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Audio;

namespace Black.Surface2DEngine.Sound
{
    /// <summary>
    /// Représente un élément de son
    /// </summary>
    public sealed class SoundItem : IDisposable
    {
        private bool m_bActive;
        private List<Cue> m_oAutoDispose;
        private List<Cue> m_oAutoLoop;
        private string m_sId;
        private AudioEngine m_oEngine;
        private List<SoundBank> m_oSounds;
        private List<WaveBank> m_oWaves;

        /// <summary>
        /// Constructeur de la classe.
        /// </summary>
        /// <param name="p_sId">Nom de l'item</param>
        /// <param name="p_sPathEngine">Chemin du fichier *.xgs</param>
        public SoundItem(string p_sId, string p_sPathEngine)
        {
            m_bActive = true;
            m_sId = p_sId;
            // The ".xgs" extension is appended, so the path is given without it; the sound and
            // wave banks follow the same rule.
            m_oEngine = new AudioEngine(p_sPathEngine + ".xgs");
            m_oWaves = new List<WaveBank>();
            m_oSounds = new List<SoundBank>();
            m_oAutoDispose = new List<Cue>();
            m_oAutoLoop = new List<Cue>();
        }

        /// <summary>
        /// Implémentation de la méthode Dispose() de l'interface.
        /// </summary>
        public void Dispose()
        {
            // Clear disposes the cues before the banks and the engine, which are disposed after
            // them; the lists are dropped only after Clear has emptied them.
            Clear();

            m_oAutoDispose = null;
            m_oAutoLoop = null;
            m_oSounds = null;
            m_oWaves = null;

            // The engine is disposed last, because the banks and cues built on it must already be
            // released.
            if (m_oEngine != null)
            {
                m_oEngine.Dispose();
                m_oEngine = null;
            }
        }

        /// <summary>
        /// Ajoute une banque de son.
        /// </summary>
        /// <param name="p_sPathSound">Chemin du fichier .xsb</param>
        public void AddSoundBank(string p_sPathSound)
        {
            m_oSounds.Add(new SoundBank(m_oEngine, p_sPathSound + ".xsb"));
        }

        /// <summary>
        /// Ajoute une banque de wave.
        /// </summary>
        /// <param name="p_sPathWave">Chemin du fichier .xwb</param>
        public void AddWaveBank(string p_sPathWave)
        {
            m_oWaves.Add(new WaveBank(m_oEngine, p_sPathWave + ".xwb"));
        }

        /// <summary>
        /// Libère les ressources utilisées
        /// </summary>
        public void Clear()
        {
            // Each list is checked for null because Dispose sets them to null, so calling Clear or
            // Dispose twice does not throw.
            if (m_oAutoDispose != null)
            {
                foreach (Cue oCue in m_oAutoDispose)
                    oCue.Dispose();

                m_oAutoDispose.Clear();
            }

            if (m_oAutoLoop != null)
            {
                foreach (Cue oCue in m_oAutoLoop)
                    oCue.Dispose();

                m_oAutoLoop.Clear();
            }

            if (m_oSounds != null)
            {
                foreach (SoundBank oSound in m_oSounds)
                    oSound.Dispose();

                m_oSounds.Clear();
            }

            if (m_oWaves != null)
            {
                foreach (WaveBank oWave in m_oWaves)
                    oWave.Dispose();

                m_oWaves.Clear();
            }
        }

        /// <summary>
        /// Démarre la lecture d'un son.
        /// </summary>
        /// <param name="p_sName">Nom du son</param>
        /// <param name="p_eOption">Option de lecture</param>
        /// <returns>Cue sur le son</returns>
        public Cue Play(string p_sName, PlayOption p_eOption)
        {
            Cue oCue = null;

            // Banks are searched in the order they were added, and the first bank with a cue of
            // that name wins.
            foreach (SoundBank oSound in m_oSounds)
            {
                // GetCue throws for a name that the bank does not hold.
                try { oCue = oSound.GetCue(p_sName); }
                catch (ArgumentException) { continue; }
                if (oCue != null)
                    break;
            }

            // Returns null if no bank has a cue of that name; nothing is tracked in that case.
            if (oCue == null)
                return null;

            oCue.Play();

            #region Call Options

            // Only the Dispose and Loop options are tracked; any other cue is left for the caller
            // to release.
            if (p_eOption == PlayOption.Dispose)
            {
                m_oAutoDispose.Add(oCue);
            }
            else if (p_eOption == PlayOption.Loop)
            {
                m_oAutoLoop.Add(oCue);
            }

            #endregion

            return oCue;
        }

        /// <summary>
        /// Stoppe tous les sons de l'élément.
        /// </summary>
        public void StopAll()
        {
            if (m_oAutoDispose != null)
            {
                foreach (Cue oCue in m_oAutoDispose)
                {
                    if (oCue.IsPlaying)
                        oCue.Stop(AudioStopOptions.Immediate);

                    oCue.Dispose();
                }

                m_oAutoDispose.Clear();
            }

            if (m_oAutoLoop != null)
            {
                foreach (Cue oCue in m_oAutoLoop)
                {
                    if (oCue.IsPlaying)
                        oCue.Stop(AudioStopOptions.Immediate);

                    oCue.Dispose();
                }

                m_oAutoLoop.Clear();
            }
        }

        /// <summary>
        /// Met à jour l'élément.
        /// </summary>
        public void Update()
        {          
            //Si l'elements n'est pas actif, la methode n'est pas exécutée
            if (!m_bActive)
                return;

            m_oEngine.Update();

            // Stopped cues are disposed and removed; i is decremented so the element that slides
            // into slot i is still checked.
            for (int i = 0; i < m_oAutoDispose.Count; i++)
            {
                if (m_oAutoDispose[i].IsStopped)
                {
                    m_oAutoDispose[i].Dispose();
                    m_oAutoDispose.RemoveAt(i);
                    i--;
                }
            }

            for (int i = 0; i < m_oAutoLoop.Count; i++)
            {
                if (m_oAutoLoop[i].IsStopped)
                {
                    // A new cue of the same name is started and added at the end of the list
                    // before the old one is disposed, so the loop restarts with a fresh cue. The
                    // new cue is reached later in this same pass but is not stopped yet.
                    Play(m_oAutoLoop[i].Name, PlayOption.Loop);
                    m_oAutoLoop[i].Dispose();
                    m_oAutoLoop.RemoveAt(i);
                    i--;
                }
            }
        }

        /// <summary>
        /// Récupère ou modifie l'activité de l'élément.
        /// </summary>
        public bool Active
        {
            get { return m_bActive; }
            set { m_bActive = value; }
        }

        /// <summary>
        /// Récupère le nom de l'élément.
        /// </summary>
        public string Id
        {
            get { return m_sId; }
        }
    }
}
