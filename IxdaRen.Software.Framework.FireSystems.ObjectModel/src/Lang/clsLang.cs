using System;
using System.Text;
using System.Resources;
using System.Reflection;
using System.Globalization;

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel.Lang
{
    /// <summary>
    /// This holds static language state shared by the whole assembly: the last call to vInitialize
    /// wins for every caller.
    /// </summary>
    internal class clsLang
    {
        public static string strCulture;
        public static ResourceManager resManager;
        public static CultureInfo currCulture;

        /// <summary>
        /// Initialize the language resource manager
        /// </summary>
        /// <param name="strCurrCulture">Culture name, e.g. "en-US"</param>
        public static void vInitialize(string strCurrCulture)
        {
            strCulture = strCurrCulture;           
            // This throws CultureNotFoundException for an unknown culture name, before the
            // resource manager is replaced.
            currCulture = new CultureInfo(strCulture);
            // The resource base name must match the embedded resource's full name, or every lookup
            // will fail.
            resManager = new ResourceManager("IxdaRen.Software.Framework.FireSystems.ObjectModel.Lang.SKSS", Assembly.GetExecutingAssembly());            
        }

        /// <summary>
        /// Get the string by key
        /// </summary>
        /// <param name="strKeyValue">Resource key</param>
        /// <returns>The localized string, or null if it cannot be read</returns>
        public static string strGetValue(string strKeyValue)
        {
            // Any failure gives null, so callers must handle a null result. A call made before
            // vInitialize starts the language on the current UI culture.
            try
            {
                if (resManager == null) vInitialize(CultureInfo.CurrentUICulture.Name);
                // A key that is missing from the resources also returns null, without an
                // exception.
                return resManager.GetString(strKeyValue, currCulture);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
