using System;
using System.Collections.Generic;
using System.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Black.Surface2DEngine.Graphic2D.Render2D;

namespace Black.Surface2DEngine.Graphic2D
{
    /// <summary>
    /// Cette classe est le début de la gestion de tous les autres classes, si cette dernière n'existe pas, aucun moteur ne peut
    /// être fonctionnel, reflexion...
    /// </summary>
    public sealed class GraphicEngine : IDisposable
    {
        #region Variable(s)
        // Active l'affichage de debug.
        private Boolean m_bDebug;
        
        // Màj : 7 Novembre 2009 : Il y a des besoins ou l'écran de chargement ne doit pas partir immédiatement lorsque les
        // chargements sont finis.
        // Si l'on initialise cette variable à vrai, l'écran de chargement sera toujours présent, si il y a des chargements en cours.
        private Boolean m_bAlwaysShowLoad;
        
        // Fps pour l'update
        private FpsMode m_eFpsMode;
        
        // Màj : 14 Aout 2008
        // J'ajoute la possibilté de changé la couleur de fond du jeu.
        // Couleur de fond.
        private Color m_oBackColor;

        // Màj : 8 Janvier 2009
        // Ajout du gametime.
        // Gametime utilisée par la classe.
        private GameTime m_oGameTime;
        
        // La police du debug.
        private SpriteFont m_oDebugFont;
        
        // Classe de setting actuel de l'affichage.
        private GraphicSetting m_oSetting;
        
        // Classe représentant l'écran de chargement.
        private Screen m_oScreenLoading;
        
        // Classe de gestion des écrans.
        private List<Screen> m_oScreens;
        
        // Ressource de l'applcation.
        // Data pour le debug.
        private Dictionary<string, object> m_oRessources;
        /// <summary>
        /// Entries are drawn in dictionary enumeration order, one value per line; the keys are
        /// never shown and only serve to replace or remove an entry.
        /// </summary>
        private Dictionary<string, string> m_oDebugData;
        
        // Les rectangles de l'écran qui nous seront utile pour les calculs...
        private Rectangle m_oScreenRectangle;
        /// <summary>
        /// Width and height as floats, filled once in the constructor; a later resolution change on
        /// the device manager does not update this vector, the rectangle or the center.
        /// </summary>
        private Vector2 m_oScreenVector;
        /// <summary>
        /// Half of the screen size, e.g. 1280x720 gives (640, 360).
        /// </summary>
        private Vector2 m_oScreenCenter;
        
        // Réference sur le moteur du jeu.
        private Game m_oGameReference;
        
        // Réference sur le sprite de l'objet.
        private SpriteBatch m_oSpriteBatch;
        
        // Màj : 13 Janvier 2009:
        // Chargement de ressource inter classe.
        // Gestionnaire de chargement inter classe
        private ContentManager m_oGlobalContent;
        
        // La classe de gestion de l'affichage
        private GraphicsDeviceManager m_oDeviceManager;
        #endregion
        #region Propriété
        /// <summary>
        /// Active ou désactive l'affichage de l'écran de chargmeent si jamais il y a chargment en cours.
        /// </summary>
        public Boolean AlwaysShowLoad
        {
            get { return m_bAlwaysShowLoad; }
            set { m_bAlwaysShowLoad = value; }
        }

        /// <summary>
        /// Implémentation : 14 Août 2008
        /// Permet d'obtenir ou modifier la couleur de fond du jeu.
        /// </summary>
        public Color BackColor
        {
            get { return m_oBackColor; }
            set { m_oBackColor = value; }
        }
        
        /// <summary>
        /// Obtient ou modifie l'état du mode debug.
        /// </summary>
        public Boolean Debug
        {
            get { return m_bDebug; }
            set
            {
                m_bDebug = value;
                // Turning debug on loads the debug font from the global content manager the first
                // time, so the "DebugFont" asset must exist under "Content".
                ActiveDebug();
            }
        }
        
        /// <summary>
        /// Obtient la classe permettant d'ajouter des donnée de debug.
        /// </summary>
        public Dictionary<string, string> DebugData
        {
            get { return m_oDebugData; }
        }
        
        /// <summary>
        /// Obtient le graphic device.
        /// </summary>
        public GraphicsDevice Device
        {
            get { return m_oDeviceManager.GraphicsDevice; }
        }

        /// <summary>
        /// Màj : 8 janvier 2009
        /// Permet d'activer l'interpolation sur les draws.
        /// 
        /// Obtient ou modifie l'activation de l'interpolation pour les dessins.
        /// </summary>
        public Boolean DrawScaling
        {
            get { return m_oSetting.DrawScaling; }
            // Only read when the device settings are prepared, so a change takes effect the next
            // time the device is created or reset.
            set { m_oSetting.DrawScaling = value; }
        }

        /// <summary>
        /// Obtient ou modifie le mode de FPS et applique la vitesse de cycle correspondante.
        /// </summary>
        public FpsMode FpsMode
        {
            get { return m_eFpsMode; }
            set
            {
                m_eFpsMode = value;
                // Applies the new target frame time to the game immediately.
                SetUpdateCycle();
            }
        }
        
        /// <summary>
        /// détient l'instance du moteur du jeu.
        /// </summary>
        public Game Game
        {
            get { return m_oGameReference; }
        }
        
        /// <summary>
        /// Obtient ou modifie le gametime.
        /// </summary>
        public GameTime GameTime
        {
            get { return m_oGameTime; }
            set { m_oGameTime = value; }
        }
        
        /// <summary>
        /// Obtient le chargeur de contenu.
        /// </summary>
        public ContentManager GlobalContentManager
        {
            get { return m_oGlobalContent; }
        }
        
        /// <summary>
        /// Obtient la classe de gestion des affichages.
        /// </summary>
        public GraphicsDeviceManager GraphicsDeviceManager
        {
            get { return m_oDeviceManager; }
        }
        
        /// <summary>
        /// Obtient la liste des écrans actuellement en mémoire.
        /// </summary>
        public List<Screen> Screens
        {
            get { return m_oScreens; }
        }
        
        /// <summary>
        /// Obtient la position du centre de l'écran.
        /// </summary>
        public Vector2 ScreenCenter
        {
            get { return m_oScreenCenter; }
        }
        
        /// <summary>
        /// Obtient la position axe X du centre de l'écran.
        /// </summary>
        public Single ScreenCenterX
        {
            get { return m_oScreenCenter.X; }
        }
        
        /// <summary>
        /// Obtient la position axe Y du centre de l'écran.
        /// </summary>
        public Single ScreenCenterY
        {
            get { return m_oScreenCenter.Y; }
        }
        
        /// <summary>
        /// Obtient la hauteur de l'écran en cours.
        /// </summary>
        public Single ScreenHeight
        {
            get { return m_oScreenVector.Y; }
        }
        
        /// <summary>
        /// Obtient le rectangle de l'écran.
        /// </summary>
        public Rectangle ScreenRectangle
        {
            get { return m_oScreenRectangle; }
        }
        
        /// <summary>
        /// Obtient un vecteur de la grandeur de l'écran.
        /// </summary>
        public Vector2 ScreenSize
        {
            get { return m_oScreenVector; }
        }
        
        /// <summary>
        /// Obtient la largeur de l'écran.
        /// </summary>
        public Single ScreenWidth
        {
            get { return m_oScreenVector.X; }
        }
        
        /// <summary>
        /// Obtient une réference à la classe des sprites.
        /// </summary>
        public SpriteBatch SpriteBatch
        {
            get { return m_oSpriteBatch; }
        }
        #endregion
        #region Constructeur(s)
        /// <summary>
        /// Construction de la classe de gestion du moteur graphique.
        /// </summary>
        /// <param name="p_oGame">Le jeu devant utiliser cette classe.</param>
        public GraphicEngine(Game p_oGame)
            : this(p_oGame, 1280, 720, true, false)
        {
        }
        
        /// <summary>
        /// Construction de la classe de gestion du moteur graphique.
        /// </summary>
        /// <param name="p_oGame">Le jeu devant utiliser cette classe.</param>
        /// <param name="p_iWidth">Largeur de l'écran</param>
        /// <param name="p_iHeight">Hauteur de l'écran</param>
        /// <param name="p_bVerticalSync">Synchonisation verticale activé?</param>
        /// <param name="p_bFullScreen">Plein écran activé?</param>
        public GraphicEngine(Game p_oGame, Int32 p_iWidth, Int32 p_iHeight, Boolean p_bVerticalSync, Boolean p_bFullScreen)
        {
            // Teste si tout est correct dans le constructeur case non je remet les variable a leur bonne valeur, car il faudrait pouvoir faire une
            // verification avec un tostring...
            m_bDebug = false;
            // 60 updates per second unless the caller changes FpsMode; this value is applied by
            // SetUpdateCycle at the end of the constructor.
            m_eFpsMode = FpsMode.Fps60;
            // By default the loading screen stays up while any screen is still loading.
            m_bAlwaysShowLoad = true;
            m_oScreenLoading = null;
            m_oGameTime = null;
            m_oBackColor = Color.CornflowerBlue;
            
            // Je crée une instance de la classe de settings.
            m_oSetting = new GraphicSetting(p_iWidth, p_iHeight, p_bVerticalSync, p_bFullScreen);
            
            // Je crée la liste des écrans de ma classe.
            m_oScreens = new List<Screen>();
            
            // Je crée la liste des ressources de l'application.
            m_oRessources = new Dictionary<string, object>();
            
            // Je crée la liste des données de debug.
            m_oDebugData = new Dictionary<string, string>();
            
            // Je garde la reference de ma classe sur le game pour pouvoir interagir avec.
            m_oGameReference = p_oGame;
            
            // Je crée le gestionnaire d'affichage.
            m_oDeviceManager = new GraphicsDeviceManager(p_oGame);
            
            // Je crée le gestionnaire de chargement inter classe.
            m_oGlobalContent = new ContentManager(p_oGame.Services, "Content");
            
            // Je met le sprite batch a nul.
            m_oSpriteBatch = null;
            
            // J'applique les changements qui ont été sélectionnés.
            m_oDeviceManager.PreferredBackBufferWidth = m_oSetting.Width;
            // These preferences must be set before the game creates the graphics device, so the
            // engine has to be built in the game constructor, before Initialize runs.
            m_oDeviceManager.PreferredBackBufferHeight = m_oSetting.Height;
            m_oDeviceManager.SynchronizeWithVerticalRetrace = m_oSetting.VerticalSync;
            m_oDeviceManager.IsFullScreen = m_oSetting.Fullscreen;
            
            // Cached copies of the requested resolution, used by the Screen* properties, the
            // rectangle and the center.
            m_oScreenVector = new Vector2(p_iWidth, p_iHeight);
            m_oScreenRectangle = new Rectangle(0, 0, p_iWidth, p_iHeight);
            // Center is half the size, e.g. 1280x720 gives (640, 360).
            m_oScreenCenter = new Vector2(m_oScreenVector.X / 2F, m_oScreenVector.Y / 2F);

            // Je crée les évènements pour gérer la création de la classe du sprite batch.
            m_oDeviceManager.DeviceCreated += new EventHandler<EventArgs>(GraphicsDeviceCreated);
            
            // Je crées des écouteurs d'événements.
            // GraphicsPreparingDeviceSettings.
            m_oDeviceManager.PreparingDeviceSettings += new EventHandler<PreparingDeviceSettingsEventArgs>(GraphicsPreparingDeviceSettings);
            
            // Je modifie la vitesse du cycle.
            SetUpdateCycle();
        }
        #endregion
        #region Destructeur(s)
        /// <summary>
        /// Nettoyage de l'instance de cette classe.
        /// </summary>
        public void Dispose()
        {
            // Je purge les écrans en mémoire.
            foreach (Screen oScreen in m_oScreens)
            {
                // Every screen still in the list is disposed, closed or not.
                oScreen.Dispose();
            }
            m_oScreens.Clear();
            
            // Je purge l'écran de chargement.
            if (m_oScreenLoading != null)
            {
                // The loading screen is not in the screen list, so it is disposed separately.
                m_oScreenLoading.Dispose();
            }
            
            // Je purge les ressources.
            m_oRessources.Clear();
            
            // Je purge le global content manager.
            m_oGlobalContent.Dispose();
            
            // Je purge le sprite batch.
            m_oSpriteBatch.Dispose();
            
            // Je désalloue de mémoire.
            m_oDeviceManager = null;
            // After Dispose the instance holds no game or device manager; calling Update or Draw
            // after this throws.
            m_oGameReference = null;
        }
        #endregion
        #region Fonction(s)
        /// <summary>
        /// Crée un ecran.
        /// </summary>
        /// <typeparam name="T">Type de l'ecran a crée. Doit heriter de classe Screen.</typeparam>
        /// <param name="p_bShowAfterCreate">Affiche l'ecran immediatement apres creation?</param>
        /// <returns>Instance du nouvel ecran cree.</returns>
        public T CreateScreen<T>(Boolean p_bShowAfterCreate) where T : Screen
        {
            // T needs a public parameterless constructor; Activator throws otherwise.
            T oInstance = (T)Activator.CreateInstance(typeof(T));

            // Graphic is set before InitializeObject so the screen can reach the engine while it
            // initializes and loads.
            oInstance.Graphic = this;
            oInstance.InitializeObject();
            // Loading goes through LoadInThread, so the screen may stay in the Load state for
            // several frames after it is returned.
            oInstance.LoadInThread(p_bShowAfterCreate);

            // Screens are added at the end of the list and are drawn in insertion order, so the
            // last one created is drawn on top.
            m_oScreens.Add(oInstance);

            return oInstance;
        }
        
        /// <summary>
        /// Crée l'écran de chargement.
        /// </summary>
        /// <typeparam name="T">Type de l'ecran a crée. Doit heriter de classe Screen.</typeparam>
        /// <returns>Instance du nouvel ecran de chargement cré.</returns>
        public T CreateScreenLoading<T>() where T : Screen
        {
            // Same construction order as CreateScreen, but the screen is never shown right after
            // loading; Update opens it when something is loading.
            T oInstance = (T)Activator.CreateInstance(typeof(T));

            oInstance.Graphic = this;
            oInstance.InitializeObject();
            oInstance.LoadInThread(false);
            
            // Only one loading screen is held; a second call replaces the reference without
            // disposing the previous screen.
            m_oScreenLoading = oInstance;

            return oInstance;
        }
        
        /// <summary>
        /// Màj 8 Janvier 2008.
        /// Je dois gérer les chargements dans le mélange.
        /// 
        /// Dessine les écrans en mémoire.
        /// </summary>
        /// <param name="p_fTime">Temps actuel pour le calcule des animations en cours.</param>
        public void Draw(Single p_fTime)
        {
            // Clears with BackColor each frame before any screen is drawn.
            m_oDeviceManager.GraphicsDevice.Clear(m_oBackColor);
            
            // Dessin des écrans.
            foreach (Screen oScreen in m_oScreens)
            {
                // Screens that are still loading or already closed are skipped, but Opening, Open
                // and Closing screens are all drawn, including those behind a popup.
                if (oScreen.State != ScreenState.Close && oScreen.State != ScreenState.Load)
                {
                    oScreen.Draw(p_fTime);
                }
            }
            
            // Dessine l'écran de chargement si on est en cours de chargement.
            if (m_oScreenLoading != null && m_oScreenLoading.State != ScreenState.Load && m_oScreenLoading.State != ScreenState.Close)
            {
                // The loading screen is drawn after the other screens so it covers them.
                m_oScreenLoading.Draw(p_fTime);
            }
            
            // Préparation du debug.
            if (m_bDebug)
            {
                if (m_oDebugFont != null)
                {
                    // Nothing is drawn when no debug entry has been added, even in debug mode.
                    if (m_oDebugData.Count > 0)
                    {
                        StringBuilder sbBuilder = new StringBuilder();
                        foreach (KeyValuePair<string, string> kv in m_oDebugData)
                        {
                            sbBuilder.Append(kv.Value);
                            sbBuilder.Append("\n");
                        }
                        
                        // Uses its own Begin/End pair, so screens must have ended their own batch
                        // before Draw reaches this point. Straight alpha, as the entities blend.
                        SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                        // Debug text.
                        SpriteBatch.DrawString(m_oDebugFont, sbBuilder, new Vector2(10F, 10F), Color.White);
                        SpriteBatch.End();
                    }
                }
            }
        }
        
        /// <summary>
        /// Obtient une ressources.
        /// </summary>
        /// <typeparam name="T">Type de ressource.</typeparam>
        /// <param name="p_sPath">Le chemin que la ressource a chargé.</param>
        /// <returns>Instance de la resource.</returns>
        public T GetRessource<T>(string p_sPath)
        {
            // Il faut tester si la datasource existe.
            if (m_oRessources.ContainsKey(p_sPath.ToLower()) == true)
            {
                // Keys are stored in lower case, so lookups ignore the case of the path; a stored
                // object of another type makes this cast throw.
                return (T)m_oRessources[p_sPath.ToLower()];
            }
            else
            {
                // A path that was never loaded returns null for reference types instead of
                // throwing.
                return default(T);
            }
        }
        
        /// <summary>
        /// Charge une ressources.
        /// </summary>
        /// <typeparam name="T">Type de ressource a chargé.</typeparam>
        /// <param name="p_sPath">Chemin de la ressource a chargé.</param>
        /// <returns>la ressources chargée.</returns>
        public T LoadRessource<T>(string p_sPath)
        {
            // The content manager caches by asset name, so loading the same path again gives the
            // same asset and the same entry.
            T temp = m_oGlobalContent.Load<T>(p_sPath);
            // Stored in lower case so GetRessource can find it regardless of the case used by the
            // caller.
            m_oRessources[p_sPath.ToLower()] = temp;
            return temp;
        }
        
        /// <summary>
        /// Charge une ressource de type Sprite2DDef.
        /// </summary>
        /// <param name="p_sPath">Chemin au fichier.</param>
        /// <returns>La ressources chargée.</returns>
        public Sprite2DDef LoadSprite2DDefinition(string p_sPath)
        {
            // Built directly from the path, not through the content pipeline; it shares the same
            // key space as LoadRessource, and a path loaded again replaces its entry.
            Sprite2DDef temp = new Sprite2DDef(p_sPath);
            m_oRessources[p_sPath.ToLower()] = temp;

            return temp;
        }
        
        /// <summary>
        /// Ferme et libère une instance de la classe Screen.
        /// </summary>
        /// <param name="p_oScreen">La classe a fermé.</param>
        public void RemoveScreen(Screen p_oScreen)
        {
            // The screen is disposed even if it was not in the list.
            m_oScreens.Remove(p_oScreen);
            p_oScreen.Dispose();
        }
        
        /// <summary>
        /// Mis à jour les écran actif.
        /// </summary>
        /// <param name="p_fTime">Le temps écoulé depuis la dernière boucle.</param>
        public void Update(Single p_fTime)
        {
            // Je crée une liste temporaire pour les écrans valide par rapport a leurs états actuel.
            Boolean bScreenLoaded = false;
            // Screens are collected from the last to the first, so the screen created last is
            // updated first.
            List<Screen> oTemporaryScreens = new List<Screen>();
            
            Screen oScreen;
            
            // Je passe les valeurs dans oUpdatableScreen seulement ceux valide, et je purge ceux a detruire incluant l'écran de chargement.
            for (Int32 i = m_oScreens.Count - 1; i > -1; i--)
            {
                oScreen = m_oScreens[i];
                
                // Écran que nous devons updater.
                if (oScreen.State == ScreenState.Opening || oScreen.State == ScreenState.Open || oScreen.State == ScreenState.Closing)
                {
                    oTemporaryScreens.Add(oScreen);
                }
                // Le jeu charge quelque chose.
                else if (oScreen.State == ScreenState.Load)
                {
                    // At least one screen is still loading; this keeps the game from exiting and
                    // controls the loading screen below.
                    bScreenLoaded = true;
                }
                else if (oScreen.State == ScreenState.Close && oScreen.CloseMethod == ScreenCloseMethod.Dispose)
                {
                    // Les écrans fermés a détruire sont dispose.
                    oScreen.Dispose();
                    // Only closed screens whose CloseMethod is Dispose are removed; other closed
                    // screens stay in memory and can be opened again.
                    m_oScreens.RemoveAt(i);
                }
            }
            
            // Màj : 8 janvier 2009
            // Ajout de m_oGameTime pour les jeu qui aurait besoin de cette classe pour update leur ecran.
            // Mise à jour de l'écran de chargement
            if (m_oScreenLoading != null)
            {
                // The loading screen may show: AlwaysShowLoad, or no other screen active.
                bool bShowLoading = oTemporaryScreens.Count < 1 || m_bAlwaysShowLoad == true;

                // Les écrans se sont fini de charger je le ferme.
                if (m_oScreenLoading.State != ScreenState.Close && m_oScreenLoading.State != ScreenState.Load && m_oScreenLoading.State != ScreenState.Closing
                    && (m_oScreenLoading.State != ScreenState.None || bScreenLoaded == false || bShowLoading == false))
                {
                    // The visible loading screen is closed once nothing is loading, or when it may
                    // not show (AlwaysShowLoad false and another screen active).
                    if (bScreenLoaded == false || bShowLoading == false)
                    {
                        m_oScreenLoading.Close();
                    }
                }
                // Il y a toujours un ou des ecran(s) en chargement je le met a jour.
                else
                {
                    // With AlwaysShowLoad false, the loading screen only reopens when no other
                    // screen is active.
                    if (bShowLoading)
                    {
                        // A loading screen that has loaded and was never opened (None) opens as a closed one.
                        if (m_oScreenLoading.State == ScreenState.Close || m_oScreenLoading.State == ScreenState.None)
                        {
                            if (bScreenLoaded == true)
                            {
                                m_oScreenLoading.Open();
                            }
                        }
                    }
                }
                
                // Checked again after the state change, so a screen that just got Close or Open is
                // updated in the same frame.
                if (m_oScreenLoading.State == ScreenState.Opening || m_oScreenLoading.State == ScreenState.Open || m_oScreenLoading.State == ScreenState.Closing)
                {
                    m_oScreenLoading.Update(p_fTime);
                }
            }
            
            // J'update les écrans.
            foreach (Screen oCurrent in oTemporaryScreens)
            {
                // Because the list is in reverse order, the newest screens are updated first; a
                // popup stops the loop, so the screens created before it get no update while it is
                // active.
                oCurrent.Update(p_fTime);
                if (oCurrent.IsPopup == true)
                {
                    break;
                }
            }
            
            // Je quitte le jeu si toutes les conditions sont réunies à savoir, pas d'écran, pas de chargement de ressources.
            if (oTemporaryScreens.Count < 1 && bScreenLoaded == false)
            {
                // The game exits once no screen is active and nothing is loading, so at least one
                // screen must be created or loading before the first Update.
                m_oGameReference.Exit();
            }
        }
        #endregion
        #region Évènement(s)
        /// <summary>
        /// Évènement invoquer lors de la création du GraphicsDevice.
        /// </summary>
        /// <param name="sender">Classe qui a envoyé l'événement.</param>
        /// <param name="e">Arguments reçus lors de l'événement.</param>
        private void GraphicsDeviceCreated(Object sender, EventArgs e)
        {
            // The sprite batch exists only after the device is created; SpriteBatch is null before
            // that, and Dispose would throw if the device was never created.
            m_oSpriteBatch = new SpriteBatch(m_oDeviceManager.GraphicsDevice);
            // MonoGame takes the first thread that uses the device as the one owning it, and hands
            // the calls of other threads to it: a first clear here, on the game thread, comes
            // before any screen loads its content on a background thread.
            m_oDeviceManager.GraphicsDevice.Clear(m_oBackColor);
        }
        
        /// <summary>
        /// Désactive si besoin l'activation du DepthStencil.
        /// </summary>
        /// <param name="sender">Classe qui a envoyé l'événement.</param>
        /// <param name="e">Les arguments reçu lors de l'événement.</param>
        private void GraphicsPreparingDeviceSettings(object sender, PreparingDeviceSettingsEventArgs e)
        {
            // Le DepthStencil est désactivé lorsque l'interpolation est active.
            e.GraphicsDeviceInformation.PresentationParameters.DepthStencilFormat = !m_oSetting.DrawScaling ? DepthFormat.Depth24 : DepthFormat.None;
            // A screen with an Effect draws into its own render target: the back buffer keeps what
            // the screens below it drew.
            e.GraphicsDeviceInformation.PresentationParameters.RenderTargetUsage = RenderTargetUsage.PreserveContents;
        }
        #endregion
        #region Thread(s)
        /// <summary>
        /// Prépare la classe pour l'affichage en mode Debug.
        /// </summary>
        private void ActiveDebug()
        {
            if (m_bDebug == true )
            {
                if (m_oDebugFont == null)
                {
                    // Loaded once and kept; turning debug off does not unload the font.
                    m_oDebugFont = m_oGlobalContent.Load<SpriteFont>("DebugFont");
                }
            }
        }
        #endregion
        #region Modificateur(s)
        /// <summary>
        /// Applique la synchonisation sur le jeu afin d'éviter les différences d'update.
        /// </summary>
        private void SetUpdateCycle()
        {
            // TargetElapsedTime is in ticks of 100 ns, so 166667 ticks is about 16.67 ms (60
            // updates per second), 200000 is 20 ms (50), 250000 is 25 ms (40) and 333333 is about
            // 33.3 ms (30).
            switch (m_eFpsMode)
            {
                case FpsMode.Fps60:
                    m_oGameReference.TargetElapsedTime = new TimeSpan(166667);
                    break;
                case FpsMode.Fps50:
                    m_oGameReference.TargetElapsedTime = new TimeSpan(200000);
                    break;
                case FpsMode.Fps40:
                    m_oGameReference.TargetElapsedTime = new TimeSpan(250000);
                    break;
                case FpsMode.Fps30:
                    m_oGameReference.TargetElapsedTime = new TimeSpan(333333);
                    break;
                default:
                    // Any other mode gets 400000 ticks, that is 40 ms or 25 updates per second.
                    m_oGameReference.TargetElapsedTime = new TimeSpan(400000);
                    break;
            }
        }
        #endregion
    }
}
