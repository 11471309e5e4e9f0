////*** *********************************************************************************** ***
////*** Name: MainGuiElements
////*** Description: Verwaltet alle GUI Elemente der Hauptszene.
////***
////*************************************************************************************

using System;
using LorroMex.PlatformHelper;
using UnityEngine;

namespace LorroMex
{
    // klassen in der klasse damit man sie im untwerprogrmm sieht 
    [Serializable]
	public class MainGuiElements
	{

        #region Aggregationen im Untewrprogramm

        /// <summary>
        /// Assigned in the inspector; every property below dereferences these without null checks.
        /// </summary>
        public UILabel LabelHintWhatToTo;

        public UILabel LabelSolvedTasks;

        public UILabel LabelStartButtonText;
        public UIButton StartButton;

        public UILabel LabelInsertedSolution;
        public UILabel LabelWord1;
        public UILabel LabelWord2;
        public UILabel LabelWord3;
        public UISprite SpriteWord1;
        public UISprite SpriteWord2;
        public UISprite SpriteWord3;

        public UI2DSprite CheckMark1;
        public UI2DSprite CheckMark2;
        public UI2DSprite CheckMark3;

        public GameObject TipAnimation1;
        public GameObject TipAnimation2;
        public GameObject TipAnimation3;

        public GameObject MainPanel;
        public FmNguiValueAnimator labelNumAvailableTips;

        public GameObject SolvingWindow;

        public Coin TippCoin;
        public GameObject NoNewTip;

        public Color SuccessBackgroundColor;
        public Color InactiveTipButtonHintColor;
        
        /// <summary>
        /// Not serialized by the inspector, so these must be set in code before they are read.
        /// </summary>
        private Color standardBackgroundColor;
        private Color tippButtonStandardColor;

        #endregion

        #region Properties

        public Color StandardBackgroundColor
        {
            get { return standardBackgroundColor; }
            set { standardBackgroundColor = value; }
        }

        public Color TippButtonStandardColor
        {
            get { return tippButtonStandardColor; }
            set { tippButtonStandardColor = value; }
        }

        public Color Word1BackColor
        {
            get { return SpriteWord1.color; }
            set { SpriteWord1.color = value; }
        }

        public Color Word2BackColor
        {
            get { return SpriteWord2.color; }
            set { SpriteWord2.color = value; }
        }

        public Color Word3BackColor
        {
            get { return SpriteWord3.color; }
            set { SpriteWord3.color = value; }
        }

        /// <summary>
        /// Setzt oder liefert den HintText oberhalb des Startbuttons
        /// </summary>
        public String HintWhatToDo
        {
            get { return LabelHintWhatToTo.text; }
            set { LabelHintWhatToTo.text = value; }
        }

        /// <summary>
        /// setzt die Anzahl der gelösten Tasks im Label 
        /// </summary> 
        public int NumSolvedTasks
        {
            // Write-only, because the label text is only ever shown and never read back.
            set { LabelSolvedTasks.text = value.ToString(); }
        }

        /// <summary>
        /// setzt die Anzahl der verfügbaren Tipps im Label 
        /// </summary> 
        public int NumAvailableTips
        {
            // Sets the value at once without animation, unlike NumAvailableTipsAnimated.
            set { labelNumAvailableTips.SetValue(value); }
        }

        /// <summary>
        /// Setzt den verbleibenden Anzahl Tipps unter Zuhilfenahme der TweenValue Klasse
        /// </summary>
        public int NumAvailableTipsAnimated
        {
            set { labelNumAvailableTips.SetValueAnimated(value); }
        }

        /// <summary>
        /// Setzt oder liefert den Text auf dem OK Hacken Button 
        /// </summary>
        public String TextOnStartButton
        {
            get { return LabelStartButtonText.text; }
            set { LabelStartButtonText.text = value; }
        }

        /// <summary>
        /// Setzt oder liefert den Text des ersten Wortes
        /// </summary>
        public String Word1
        {
            get { return LabelWord1.text; }
            set { LabelWord1.text = value; }
        }

        /// <summary>
        /// Setzt oder liefert den Text des zweiten Wortes 
        /// </summary>
        public String Word2
        {
            get { return LabelWord2.text; }
            set { LabelWord2.text = value; }
        }

        /// <summary>
        /// Setzt oder liefert den Text des dritten Wortes
        /// </summary>
        public String Word3
        {
            get { return LabelWord3.text; }
            set { LabelWord3.text = value; }
        }

        /// <summary>
        /// setzt und liefert die eingegebene Lösung 
        /// </summary>
        public String InsertedSolution
        {
            get { return LabelInsertedSolution.text; }
            set { LabelInsertedSolution.text = value; }
        }

        #endregion

    }
}
