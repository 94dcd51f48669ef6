using System;
using System.Windows.Forms;

namespace MøllBitBoard
{
    /// <summary>
    /// Starts the program: it makes the game state, shows the Options dialog and, when that has
    /// closed, disposes the game state, which writes the opening book. There is no board window.
    /// </summary>
    public static class Program
    {
        [STAThread]
        static void Main()
        {
            NotG notG = new NotG();
            ShowOptions(notG);
            notG.Dispose();
        }

        /// <summary>
        /// Fills the Options dialog from gameOptions and shows it. On Ok the values go back into
        /// gameOptions, and a ticked erase box empties the opening book. After Cancel gameOptions
        /// stays as it was.
        /// </summary>
        public static DialogResult ShowOptions(NotG notG)
        {
            OptionsForm oF = new OptionsForm();
            oF.dfColors = notG.dF;
            oF.gColors = notG.gameOptions.gC;
            oF.opponents = notG.gameOptions.opponents;
            oF.timeDepth = notG.gameOptions.timeDepth;
            oF.useHashTable = notG.gameOptions.useHashTable;
            oF.showThinking = notG.gameOptions.showThinking;
            oF.saveInHashT = notG.gameOptions.saveInHashTable;
            oF.time = notG.gameOptions.time;
            oF.depth = notG.gameOptions.depth;
            oF.showLightning = notG.gameOptions.showLightning;
            oF.movePieces = notG.gameOptions.animatePieceMove;
            oF.animatePMTime = notG.gameOptions.animatePieceMoveTime;
            oF.showPiecesNotOnTheBoard = notG.gameOptions.showPiecesOfTheBoard;

            DialogResult result = oF.ShowDialog();
            if (result == DialogResult.OK)
            {
                notG.gameOptions.gC = oF.gColors;
                notG.gameOptions.opponents = oF.opponents;
                notG.gameOptions.timeDepth = oF.timeDepth;
                notG.gameOptions.useHashTable = oF.useHashTable;
                notG.gameOptions.showThinking = oF.showThinking;
                notG.gameOptions.saveInHashTable = oF.saveInHashT;
                notG.gameOptions.time = oF.time;
                notG.gameOptions.depth = oF.depth;
                notG.gameOptions.showLightning = oF.showLightning;
                notG.gameOptions.animatePieceMove = oF.movePieces;
                notG.gameOptions.animatePieceMoveTime = oF.animatePMTime;
                notG.gameOptions.showPiecesOfTheBoard = oF.showPiecesNotOnTheBoard;
                if (oF.eraseTheHashTable)
                    Array.Clear(notG.openingBook, 0, notG.openingBook.Length);
            }
            oF.Dispose();
            return result;
        }
    }
}
