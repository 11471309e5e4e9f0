/*
 * Names of the feedback sounds as string constants, one for each game event.
 */
namespace LorroMex
{
    #region Feedback-Sounds
    public class WortanfangSounds
    {
        public const string CorrectInput = "ok";
        public const string WrongInput = "ErrorBuzz";
        public const string Ready = "Fertig";
        public const string TipEarned = "Cash";
        public const string Tip = "Tipp";

    }
    #endregion
}
