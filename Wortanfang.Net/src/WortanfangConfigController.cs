/*
 * Builds the settings window for this game. It adds the shared standard controls, then three
 * checkboxes and one slider, each bound to a GameConfig property through a getter lambda and a
 * setter lambda. The controls are separated by separators, and the list ends with one as well.
 */
using LorroMex.GameHelper;
using LorroMex.Helper;

namespace LorroMex
{
    public class WortanfangConfigController : FmGameConfigWindowController
    {
        #region Overrides
        protected override FmAutoMaskCollection CreateConfigAutoMask(FmGameConfig config)
        {
            // If the passed config is not a GameConfig, myConfig is null; building the list still
            // works, but any getter or setter lambda then throws when the window calls it.
            var myConfig = config as GameConfig;

            var c = new FmAutoMaskCollection();

            // The shared standard controls go first, so the game-specific entries below appear
            // after them.
            FmAutoMaskGameConfigStandardControls.Create(c, null, true, false);
            c.Add(new FmAutoMaskCheckboxData(LocWortanfang.Translated.ConfigIgnoreLiteralErrorsTitle,
                LocWortanfang.Translated.ConfigIgnoreLiteralErrorsDescription,
            () => myConfig.IgnoreLiteralErrors,
            value => myConfig.IgnoreLiteralErrors = value
           ));

            c.AddSeparator();
            c.Add(new FmAutoMaskCheckboxData(LocWortanfang.Translated.ConfigShowSuccessTitle,
                LocWortanfang.Translated.ConfigShowSuccessDescription,
            () => myConfig.ShowSuccess,
            value => myConfig.ShowSuccess = value
           ));

            c.AddSeparator();
            c.Add(new FmAutoMaskCheckboxData(LocWortanfang.Translated.ConfigShowStatisticTitle,
                LocWortanfang.Translated.ConfigShowStatisticDescription,
            () => myConfig.ShowStatistic,
            value => myConfig.ShowStatistic = value
           ));

            c.AddSeparator();
            // The slider runs from 0 to 50 tips, and its value is truncated to int when stored. At
            // 0, TaskManager.TaskSolved never grants a tip, because AvailableTipps < 0 is never
            // true.
            c.Add(new FmAutoMaskSliderData(LocWortanfang.Translated.ConfigTipLimitationTitle,
              LocWortanfang.Translated.ConfigTipLimitationDescription,
              0, 50, 0, false,
              () => myConfig.MaxNumTipps,
              value => myConfig.MaxNumTipps = (int)value,
              value => string.Format("{0} Tipps", (int)value)));
            c.AddSeparator();
            return c;
        }
        #endregion  
    }
}
