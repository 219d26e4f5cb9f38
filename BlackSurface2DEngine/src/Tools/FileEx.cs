using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Black.Surface2DEngine.Tools
{
    /// <summary>
    /// Gestion de I/O dans des fichiers Binaires.
    /// </summary>
    public sealed class FileEx : IDisposable
    {
        #region Variable(s)
        // Indique si le fichier a droit d'écriture.
        private Boolean m_bWriteMode;

        // Le nom du fichier courant.
        private String m_sFileName;

        // La classe de gestion de stream.
        private FileStream m_oStream;
        #endregion
        #region Propriété(s)
        /// <summary>
        /// Indique si le fichier courant est ouvert.
        /// </summary>
        public Boolean IsOpened
        {
            get
            {
                // Je retourne false si le FileStream n'est pas instancié.
                if (m_oStream == null)
                {
                    return false;
                }

                // True once an Open* call succeeded, until Close or Dispose.
                return true;
            }
        }

        /// <summary>
        /// Indique si le fichier courant est en mode écriture ou en mode lecture.
        /// </summary>
        public Boolean FileModeWrite
        {
            get
            {
                // Je retourne false si le FileStream n'est pas instancié.
                if (m_oStream == null)
                {
                    return false;
                }

                // Opening a file sets this flag; while closed the property returns false.
                return m_bWriteMode;
            }
        }

        /// <summary>
        /// Obtient le nom du fichier courant.
        /// </summary>
        public String FileName
        {
            get { return m_sFileName; }
        }
        #endregion
        #region Constructeur(s)
        /// <summary>
        /// Constructeur de la classe.
        /// </summary>
        /// <param name="p_sFileName">Le nom du fichier.</param>
        public FileEx(String p_sFileName)
        {
            m_sFileName = p_sFileName;
            m_oStream = null;
            m_bWriteMode = false;
        }
        #endregion
        #region Destructeur(s)
        /// <summary>
        /// Destructeur de la classe.
        /// </summary>
        public void Dispose()
        {
            if (m_oStream != null)
            {
                // Unlike Close, Dispose does not throw when nothing is open, so it can be called
                // at any time.
                m_oStream.Close();
                m_oStream.Dispose();
            }
            
            m_oStream = null;
        }
        #endregion
        #region Fonction(s)
        /// <summary>
        /// Ferme le fichier courant.
        /// </summary>
        public void Close()
        {
            if (m_oStream == null)
            {
                throw new Exception("Le fichier n'est pas ouvert, impossible de le fermer.");
            }

            m_oStream.Close();
            m_oStream.Dispose();
            m_oStream = null;
            // After Close the same instance can be opened again in any mode.
            m_bWriteMode = false;
        }

        /// <summary>
        /// Ouvre un fichier en mode écriture sur la fin.
        /// </summary>
        public void OpenAppend()
        {
            if (m_oStream != null)
            {
                throw new Exception("Le fichier est déjà ouvert, fermer le avant de le réouvrir.");
            }

            m_bWriteMode = true;
            // Writes go to the end of the file; the file is created if missing.
            m_oStream = File.Open(m_sFileName, FileMode.Append, FileAccess.Write, FileShare.Write);
        }

        /// <summary>
        /// Ouvre un fichier en mode lecture.
        /// </summary>
        public void OpenRead()
        {
            if (m_oStream != null)
            {
                throw new Exception("Le fichier est déjà ouvert, fermer le avant de le réouvrir.");
            }

            m_bWriteMode = false;
            // The file must exist; File.Open throws otherwise. Other readers can still open it.
            m_oStream = File.Open(m_sFileName, FileMode.Open, FileAccess.Read, FileShare.Read);
        }

        /// <summary>
        /// Ouvre un fichier en mode écriture.
        /// </summary>
        public void OpenWrite()
        {
            if (m_oStream != null)
            {
                throw new Exception("Le fichier est déjà ouvert, fermer le avant de le réouvrir.");
            }

            m_bWriteMode = true;
            // FileMode.Create empties an existing file before writing.
            m_oStream = File.Open(m_sFileName, FileMode.Create, FileAccess.Write, FileShare.Write);
        }

        /// <summary>
        /// Modifie l'emplacement dans le fichier.
        /// </summary>
        /// <param name="p_oOrigin">Le point d'origine du déplacement.</param>
        /// <param name="p_nOffset">Le déplacement à appliquer.</param>
        public void Seek(SeekOrigin p_oOrigin, Int64 p_nOffset)
        {
            // The argument order is the reverse of FileStream.Seek; no open check is done here.
            m_oStream.Seek(p_nOffset, p_oOrigin);
        }
        #endregion
        #region Gestion Lecture
        /// <summary>
        /// Lis un short.
        /// </summary>
        /// <returns>Un short.</returns>
        public Int16 ReadShort()
        {
            Byte[] arrayByte = new Byte[Marshal.SizeOf(typeof(Int16))];

            if (m_oStream == null)
            {
                throw new Exception("Aucun fichier d'ouvert.");
            }
            if (m_bWriteMode == true)
            {
                throw new Exception("Le fichier est en mode écriture.");
            }

            // A file that ends before the value throws EndOfStreamException. Byte order follows
            // BitConverter, the machine's own order.
            m_oStream.ReadExactly(arrayByte, 0, Marshal.SizeOf(typeof(Int16)));
            return BitConverter.ToInt16(arrayByte, 0);
        }

        /// <summary>
        /// Lis un int.
        /// </summary>
        /// <returns>Un int.</returns>
        public Int32 ReadInt()
        {
            Byte[] arrayByte = new Byte[Marshal.SizeOf(typeof(Int32))];

            if (m_oStream == null)
            {
                throw new Exception("Aucun fichier d'ouvert.");
            }
            if (m_bWriteMode == true)
            {
                throw new Exception("Le fichier est en mode écriture.");
            }

            m_oStream.ReadExactly(arrayByte, 0, Marshal.SizeOf(typeof(Int32)));
            return BitConverter.ToInt32(arrayByte, 0);
        }

        /// <summary>
        /// Lis un long.
        /// </summary>
        /// <returns>Un long.</returns>
        public Int64 ReadLong()
        {
            Byte[] arrayByte = new Byte[Marshal.SizeOf(typeof(Int64))];

            if (m_oStream == null)
            {
                throw new Exception("Aucun fichier d'ouvert.");
            }
            if (m_bWriteMode == true)
            {
                throw new Exception("Le fichier est en mode écriture.");
            }

            m_oStream.ReadExactly(arrayByte, 0, Marshal.SizeOf(typeof(Int64)));
            return BitConverter.ToInt64(arrayByte, 0);
        }

        /// <summary>
        /// Lis un bool.
        /// </summary>
        /// <returns>Un bool.</returns>
        public Boolean ReadBool()
        {
            // One byte, as WriteBool writes it (Marshal.SizeOf of Boolean is 4).
            Byte[] arrayByte = new Byte[sizeof(Boolean)];

            if (m_oStream == null)
            {
                throw new Exception("Aucun fichier d'ouvert.");
            }
            if (m_bWriteMode == true)
            {
                throw new Exception("Le fichier est en mode écriture.");
            }

            m_oStream.ReadExactly(arrayByte, 0, sizeof(Boolean));
            return BitConverter.ToBoolean(arrayByte, 0);
        }

        /// <summary>
        /// Lis un float.
        /// </summary>
        /// <returns>Un float.</returns>
        public Single ReadFloat()
        {
            Byte[] arrayByte = new Byte[Marshal.SizeOf(typeof(Single))];

            if (m_oStream == null)
            {
                throw new Exception("Aucun fichier d'ouvert.");
            }
            if (m_bWriteMode == true)
            {
                throw new Exception("Le fichier est en mode écriture.");
            }

            m_oStream.ReadExactly(arrayByte, 0, Marshal.SizeOf(typeof(Single)));
            return BitConverter.ToSingle(arrayByte, 0);
        }

        /// <summary>
        /// Lis un double.
        /// </summary>
        /// <returns>Un double.</returns>
        public Double ReadDouble()
        {
            Byte[] arrayByte = new Byte[Marshal.SizeOf(typeof(Double))];

            if (m_oStream == null)
            {
                throw new Exception("Aucun fichier d'ouvert.");
            }
            if (m_bWriteMode == true)
            {
                throw new Exception("Le fichier est en mode écriture.");
            }

            m_oStream.ReadExactly(arrayByte, 0, Marshal.SizeOf(typeof(Double)));
            return BitConverter.ToDouble(arrayByte, 0);
        }

        /// <summary>
        /// Lis une string complete.
        /// </summary>
        /// <returns>Une string.</returns>
        public String ReadString()
        {
            String sString = String.Empty;
            Char chrChar;

            if (m_oStream == null)
            {
                throw new Exception("Aucun fichier d'ouvert.");
            }
            if (m_bWriteMode == true)
            {
                throw new Exception("Le fichier est en mode écriture.");
            }

            // Reads one byte per char, and ReadByte returns -1 at end of file, which makes
            // Convert.ToChar throw; a string without a '\0' cannot be read to the end.
            chrChar = Convert.ToChar(m_oStream.ReadByte());

            while (chrChar != '\0')
            {
                sString = sString + chrChar;
                chrChar = Convert.ToChar(m_oStream.ReadByte());
            }

            return sString;
        }

        /// <summary>
        /// Lis une string limitée à un certains nombre de caract ères.
        /// </summary>
        /// <param name="p_nNbChars">Nombre de caractère à lire.</param>
        /// <returns>Une string.</returns>
        public String ReadStringLimited(Int32 p_nNbChars)
        {
            String sString = String.Empty;

            if (m_oStream == null)
            {
                throw new Exception("Aucun fichier d'ouvert.");
            }
            if (m_bWriteMode == true)
            {
                throw new Exception("Le fichier est en mode écriture.");
            }

            // Reads exactly p_nNbChars bytes, with no terminator; fit for WriteStringLimited
            // output.
            for (Int32 i = 0; i < p_nNbChars; i++)
            {
                sString = sString + Convert.ToChar(m_oStream.ReadByte());
            }

            return sString;
        }
        #endregion
        #region Gestion Écriture
        /// <summary>
        /// Écrit une valeure de type short.
        /// </summary>
        /// <param name="p_nValue">Valeur à écrire dans le fichier.</param>
        public void WriteShort(Int16 p_nValue)
        {
            if (m_oStream == null)
            {
                throw new Exception("Aucun fichier d'ouvert.");
            }
            if (m_bWriteMode == false)
            {
                throw new Exception("Le fichier est en mode lecture.");
            }

            Byte[] arrayByte = BitConverter.GetBytes(p_nValue);
            m_oStream.Write(arrayByte, 0, arrayByte.Length);
        }

        /// <summary>
        /// Écrit une valeure de type int.
        /// </summary>
        /// <param name="p_nValue">Valeur à écrire dans le fichier.</param>
        public void WriteInt(Int32 p_nValue)
        {
            if (m_oStream == null)
            {
                throw new Exception("Aucun fichier d'ouvert.");
            }
            if (m_bWriteMode == false)
            {
                throw new Exception("Le fichier est en mode lecture.");
            }

            Byte[] arrayByte = BitConverter.GetBytes(p_nValue);
            m_oStream.Write(arrayByte, 0, arrayByte.Length);
        }

        /// <summary>
        /// Écrit une valeure de type long.
        /// </summary>
        /// <param name="p_nValue">Valeur à écrire dans le fichier.</param>
        public void WriteLong(Int64 p_nValue)
        {
            if (m_oStream == null)
            {
                throw new Exception("Aucun fichier d'ouvert.");
            }
            if (m_bWriteMode == false)
            {
                throw new Exception("Le fichier est en mode lecture.");
            }

            Byte[] arrayByte = BitConverter.GetBytes(p_nValue);
            m_oStream.Write(arrayByte, 0, arrayByte.Length);
        }

        /// <summary>
        /// Écrit une valeure de type bool.
        /// </summary>
        /// <param name="p_bValue">Valeur à écrire dans le fichier.</param>
        public void WriteBool(Boolean p_bValue)
        {
            if (m_oStream == null)
            {
                throw new Exception("Aucun fichier d'ouvert.");
            }
            if (m_bWriteMode == false)
            {
                throw new Exception("Le fichier est en mode lecture.");
            }

            Byte[] arrayByte = BitConverter.GetBytes(p_bValue);
            m_oStream.Write(arrayByte, 0, arrayByte.Length);
        }

        /// <summary>
        /// Écrit une valeure de type float.
        /// </summary>
        /// <param name="p_nValue">Valeur à écrire dans le fichier.</param>
        public void WriteFloat(Single p_nValue)
        {
            if (m_oStream == null)
            {
                throw new Exception("Aucun fichier d'ouvert.");
            }
            if (m_bWriteMode == false)
            {
                throw new Exception("Le fichier est en mode lecture.");
            }

            Byte[] arrayByte = BitConverter.GetBytes(p_nValue);
            m_oStream.Write(arrayByte, 0, arrayByte.Length);
        }

        /// <summary>
        /// Écrit une valeure de type double.
        /// </summary>
        /// <param name="p_nValue">Valeur à écrire dans le fichier.</param>
        public void WriteDouble(Double p_nValue)
        {
            if (m_oStream == null)
            {
                throw new Exception("Aucun fichier d'ouvert.");
            }
            if (m_bWriteMode == false)
            {
                throw new Exception("Le fichier est en mode lecture.");
            }

            Byte[] arrayByte = BitConverter.GetBytes(p_nValue);
            m_oStream.Write(arrayByte, 0, arrayByte.Length);
        }

        /// <summary>
        /// Écrit une string, écrit un '\0' à la fin de la string pour indiquer à la méthode read que la chaine est complete.
        /// </summary>
        /// <param name="p_sValue">String a écrire dans le fichier.</param>
        public void WriteString(String p_sValue)
        {
            if (m_oStream == null)
            {
                throw new Exception("Aucun fichier d'ouvert.");
            }
            if (m_bWriteMode == false)
            {
                throw new Exception("Le fichier est en mode lecture.");
            }

            for (Int32 i = 0; i < p_sValue.Length; i++)
            {
                // One byte per char: Convert.ToByte throws on chars above 255.
                m_oStream.WriteByte(Convert.ToByte(p_sValue[i]));
            }

            // The '\0' terminator lets ReadString find the end; the string itself must not contain
            // '\0'.
            m_oStream.WriteByte(Convert.ToByte('\0'));
        }

        /// <summary>
        /// Écrit une string, écrit des espaces afin d'uniformiser la taille de la chaine.
        /// </summary>
        /// <param name="p_sValue">String a écrire dans le fichier.</param>
        /// <param name="p_nTotal">Nombre de caractère total en comptant les espaces.</param>
        public void WriteString(String p_sValue, Int32 p_nTotal)
        {
            if (m_oStream == null)
            {
                throw new Exception("Aucun fichier d'ouvert.");
            }
            if (m_bWriteMode == false)
            {
                throw new Exception("Le fichier est en mode lecture.");
            }

            for (Int32 i = 0; i < p_sValue.Length; i++)
            {
                m_oStream.WriteByte(Convert.ToByte(p_sValue[i]));
            }

            // Pads with spaces up to p_nTotal; a longer string is written whole, not cut. The
            // terminator comes after the padding, e.g. "ab" with 5 writes 6 bytes.
            for (Int32 i = p_sValue.Length; i < p_nTotal; i++)
            {
                m_oStream.WriteByte(Convert.ToByte(' '));
            }

            m_oStream.WriteByte(Convert.ToByte('\0'));
        }

        /// <summary>
        /// Écrit une string limitée.
        /// </summary>
        /// <param name="p_sValue">String a écrire dans le fichier.</param>
        public void WriteStringLimited(String p_sValue)
        {
            if (m_oStream == null)
            {
                throw new Exception("Aucun fichier d'ouvert.");
            }
            if (m_bWriteMode == false)
            {
                throw new Exception("Le fichier est en mode lecture.");
            }

            for (Int32 i = 0; i < p_sValue.Length; i++)
            {
                // No terminator; the reader must know the length and use ReadStringLimited.
                m_oStream.WriteByte(Convert.ToByte(p_sValue[i]));
            }
        }

        /// <summary>
        /// Écrit une string limitée.
        /// </summary>
        /// <param name="p_sValue">String a écrire dans le fichier.</param>
        /// <param name="p_nTotal">Nombre de caractère total en comptant les espaces.</param>
        public void WriteStringLimited(String p_sValue, Int32 p_nTotal)
        {
            if (m_oStream == null)
            {
                throw new Exception("Aucun fichier d'ouvert.");
            }
            if (m_bWriteMode == false)
            {
                throw new Exception("Le fichier est en mode lecture.");
            }

            for (Int32 i = 0; i < p_sValue.Length; i++)
            {
                m_oStream.WriteByte(Convert.ToByte(p_sValue[i]));
            }

            // Pads with spaces to p_nTotal bytes, e.g. "ab" with 5 writes 5 bytes, so it can be
            // read with ReadStringLimited(5).
            for (Int32 i = p_sValue.Length; i < p_nTotal; i++)
            {
                m_oStream.WriteByte(Convert.ToByte(' '));
            }
        }
        #endregion
    }
}
