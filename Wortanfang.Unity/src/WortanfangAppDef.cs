////*** *********************************************************************************** ***
////*** Name: WortanfangAppDef
////*** Description: Definition des verwendeten Dateisystems.
////*** 
////*** NOTE: Bei der Verwendung auf dem iPhone brauchen wir kein eigenes Verzeichnis.
////***       Aufgrund der festen Schnittstelle müssen wir sie trotzdem zur Verfügung stellen.
////***       Daher sind pragma Anweigungen unterschiedlicher Compiler nicht notwendig.
////***
////*** *********************************************************************************** ***

using LorroMex.GameHelper;
using LorroMex.Helper;
using UnityEngine;

namespace LorroMex
{
    /// <summary>
    /// Name, config and license identifiers come from fixed strings; file access is available on
    /// every platform except the web player.
    /// </summary>
    internal class WortanfangAppDef : IFmAppDef
    {

        #region Properties

        public string AppName
        {
            get { return "Wortanfang"; }
        }

        public string AppNameWithoutSpaces
        {
            get { return "Wortanfang"; }
        }

        /// <summary>
        /// Mit der ConfigFile werden alle anderen Configs benannt 
        /// </summary>
        public string ConfigFileName
        {
            get { return "Wortanfang"; }
        }

        /// <summary>
        /// Enthält den Namen der Lizensierungsdatei sowie
        /// des Webservice unter dem die Datei angefragt werden kann.
        /// </summary>
        public string LicenseFileName
        {
            get { return "FmMobLic"; }
        }

        public bool HasFileAccess
        {
            // The web player has no file system, so anything gated on this flag must fall back
            // there.
            get { return !Application.isWebPlayer; }
        }

        #endregion
    }
}
