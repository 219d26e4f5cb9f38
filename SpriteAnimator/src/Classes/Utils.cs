using System.Windows.Forms;
using Microsoft.Win32;

namespace SpriteAnimator.Classes {
    public static class Utils {

        public const string REGISTRY_KEY = @"Software\CodePlex\Sprite Animator";

        /// <summary>
        /// Permet de récupérer une valeur dans la base de registre.
        /// </summary>
        /// <param name="p_sName">Nom de la valeur.</param>
        /// <param name="p_sDefaut">Valeur par défaut.</param>
        /// <param name="p_sKey">Clé.</param>
        /// <returns>La valeur.</returns>
        public static string GetRegistryValue(string p_sName, string p_sDefaut, string p_sKey) {
            using (RegistryKey keySprite = Registry.CurrentUser.OpenSubKey(p_sKey))
            {
                if (keySprite != null)
                    return keySprite.GetValue(p_sName, p_sDefaut).ToString();
                else
                    return p_sDefaut;
            }
        }

        /// <summary>
        /// Permet de définir une valeur dans la base de registre.
        /// </summary>
        /// <param name="p_sName">Nom de la valeur.</param>
        /// <param name="p_sValue">Valeur.</param>
        /// <param name="p_sKey">Clé.</param>
        public static void SetRegistryValue(string p_sName, string p_sValue, string p_sKey) {
            // Opening for write returns null when the key does not exist yet, which leads to the
            // create branch.
            RegistryKey keySprite = Registry.CurrentUser.OpenSubKey(p_sKey, true);

            if (keySprite != null)
                using (keySprite)
                    keySprite.SetValue(p_sName, p_sValue);
            else {
                Registry.CurrentUser.CreateSubKey(p_sKey).Dispose();
                // The key created above is closed; this reopens it and writes through that second
                // handle.
                keySprite = Registry.CurrentUser.OpenSubKey(p_sKey, true);
                if (keySprite != null)
                    using (keySprite)
                        keySprite.SetValue(p_sName, p_sValue);
             }
        }
    }
}
