/*
 * Represents one puzzle: a solution word with three clue words and a task number. It checks a
 * player's answer strictly or tolerantly, hands out a growing prefix of the solution as a tip, and
 * builds the set of letters for an on-screen keyboard. The constructor normalizes its input so
 * that the clue words are ordered longest first and any ß in the solution is written as ss.
 */
using System;
using System.Collections.Generic;
using LorroMex.Helper;

namespace LorroMex
{
    #region Eine Spielaufgabe
    public class SingleTask
    {
        int number;
        public int Number
        {
            get { return this.number; }
            set { this.number = value; }
        }

        string solution;
        public string Solution
        {
            get { return this.solution; }
            set { this.solution = value; }
        }

        string word1;
        public string Word1
        {
            get { return this.word1; }
            set { this.word1 = value; }
        }
        string word2;
        public string Word2
        {
            get { return this.word2; }
            set { this.word2 = value; }
        }
        string word3;
        public string Word3
        {
            get { return this.word3; }
            set { this.word3 = value; }
        }

        public SingleTask(int number, string solution, string word1, string word2, string word3)
        {
            List<string> words = new List<string>();
            words.Add(word1);
            words.Add(word2);
            words.Add(word3);
            // List.Sort is not stable, so two clue words of equal length may come out in either
            // order.
            words.Sort((x, y) => y.Length.CompareTo(x.Length)); // z.B.: elegantes, altes, kleines -> elegantes, kleines, altes.
            this.word1 = words[0];
            this.word2 = words[1];
            this.word3 = words[2];

            this.number = number;
            // Only the solution is rewritten; the three clue words keep any ß.
            this.solution = solution.Replace("ß", "ss");
        }
        
        #region Tip-Behandlung
        public string GetTip(int length)
        {
            // The clamp lets callers ask for more letters than the solution has: for solution
            // "Haus", 2 gives "Ha" and 9 gives "Haus". A negative length stays negative, and
            // Substring then throws.
            length = Math.Min(length, this.Solution.Length);
            return this.Solution.Substring(0, length);
        }
        #endregion

        public bool IsUserInputCorrect(string userInput , bool ignoreLiteralErrors)
        {
            // The strict branch lowercases and trims both sides, so " haus " matches "Haus", but
            // any other difference fails; a null input throws there.
            if (ignoreLiteralErrors)
                return FmTolerantStringCompare.IsEqual(userInput, this.solution, true);
            else
                return userInput.ToLower().Trim() == solution.ToLower().Trim();
        }

        #region Interfaces for Zauberblick
        public List<char> GetCharactersForKeyboard(int numChars)
        {
            // The pool is the 26 letters A to Z plus Ä, Ö and Ü; any solution character outside
            // it, such as a digit or a hyphen, does not go on the keyboard.
            string allChars = "ABCDEFGHIJKLMNOPQRSTUVWXYZÄÖÜ";

            // Zuerst suche alle in der Lösung enthaltenen Zeichen
            List<char> charsNeededInSolution = new List<char>();
            for (int i = 0; i < this.solution.Length; i++)
            {
                char cNew = char.ToUpper(this.solution[i]);
                // Each letter added is removed from the pool, so the IndexOf test also skips
                // repeated letters. For "Tanne" this yields T, A, N, E.
                if (allChars.IndexOf(cNew) >= 0)
                {
                    charsNeededInSolution.Add(cNew);
                    allChars = allChars.Replace(cNew.ToString(), string.Empty);
                }
            }

            // Pads with random letters that are not in the solution until numChars is reached.
            // "Tanne" with 10 gets six extra letters. If the solution already has numChars or more
            // distinct letters, no padding is added and the list can be longer than numChars.
            for (int i = charsNeededInSolution.Count; i < numChars; i++ )
            {
                // Nun fülle die Tastatur mit Buchstaben auf, die in der Lösung nicht vorkamen
                char cNew = allChars[FmRandom.Next(allChars.Length)]; // Character suchen, der in den verbliebenen Zeichen enthalten ist
                // und entferne ihn aus der Zeichenkette
                charsNeededInSolution.Add(cNew);
                allChars = allChars.Replace(cNew.ToString(), string.Empty);
            }
            // Without this step, the solution's letters would come first, in the order they appear
            // in the solution.
            charsNeededInSolution.Scramble();
            return charsNeededInSolution; 
        }
        #endregion
    }  
    #endregion
}
