/*
 * Game states the controller moves through and the view contract it drives: the controller pushes
 * the state, task words, keyboard characters, tip and solved counts and messages into the view,
 * and reads back the entered text and the raw task text.
 */
using LorroMex.GameHelper;
using System.Collections.Generic;

namespace LorroMex
{
	public enum EsGameState
	{
		Grundstellung,
		Solving,
		SolvingNoTipp,
		ErgebnisAnzeigen,
		Help,
		Finishing
	}

	public interface IWortanfangView : IFmGameView, IFmShowAutoMaskWindow
	{
		void SetGameState(EsGameState state);
		void SetInfoText(string text);
		void ShowTask(string word1, string word2, string word3, List<char> keyboardKeys);
		void UpdateNumTipsAnimated(int numAvailableTips);
		void UpdateNumTips(int numAvailableTips);
		void UpdateNumSolvedTasks(int numSolvedTasks);
		void SetTipText(string solution);
		void ShowFinishedSolution(string solution);
		string GetEnteredText();
		void ShowInfoMessage(string title, string text);
		void ShowTipHint(string text);
		string GetTheTaskTextFile();
		void AnimateNewTip();
		void AnimateBlockedTipps();
	}
}
