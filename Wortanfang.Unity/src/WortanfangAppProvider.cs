/*
 * Supplies the Wortanfang app definition, the game definition and the platform hookup to
 * FmAppController. A single provider object implements all three interfaces.
 */
using LorroMex.GameHelper;
using LorroMex.GameHelper.Config;
using LorroMex.PlatformHelper;

namespace LorroMex
{
    public class WortanfangAppProvider : IFmGetAppDef, IFmGetGameDef, IFmPlatformInitializer
    {
        public static bool InitializeApp()
        {
            WortanfangAppProvider provider = new WortanfangAppProvider();

            // The same instance is passed in all three roles, and FmAppController's result is
            // returned unchanged.
            return FmAppController.InitializeApp(
               provider,
               provider,
               provider
            );
        }

        #region IFmGetAppDef Members

        public IFmAppDef GetAppDef()
        {
            // Each call creates a new definition object.
            return new WortanfangAppDef();
        }

        #endregion

        #region IFmGetGameDef Members

        public CsGameDefinition GetGameDef()
        {
            return new WortanfangGameDef();
        }

        #endregion

        #region IFmPlatformInitializer Members

        public void ConnectHelperDLLs(IFmAppDef appDefs)
        {
            ConnectHelperDLLsToUnity.Connect(appDefs);
        }

        #endregion
    }

}
