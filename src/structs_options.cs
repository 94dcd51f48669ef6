/*
 * Plain value structs hold drawing colors, one board position with its piece sets, counters and
 * search scores, and a mixed options record of search settings, run statistics and painting
 * settings. No methods are declared, so all behaviour lives in the code that fills and reads these
 * fields. Being structs, they are copied whole on assignment or when passed by value.
 */
using System;
using System.Drawing;

namespace MøllBitBoard
{
    public struct GameColors
    {
        public Color boardColor;
        public Color linesColor;
        public Color whiteColor;
        public Color whiteRimColor;
        public Color blackColor;
        public Color blackRimColor;
        public Color PiecesNOBGridColor;
    }
    public struct oneBoard
    {
        /// <summary>
        /// Each side's pieces are held in one 32-bit unsigned value.
        /// </summary>
        public uint whitesPieces;
        public uint blacksPieces;
        public ushort moveNr;
        public ushort nrOfWP;
        public ushort nrOfBP;
        public ushort wPmobility;
        public ushort bPmobility;
        public float score;
        public float emidiateScore;
        public bool scoreFromHash;
        public Int16 hashScoreDepth;
        public Int16 entryType;
        /// <summary>
        /// A 64-bit unsigned key, wide enough for a full ulong hash.
        /// </summary>
        public ulong hashValue;
    }

    public struct options
    {
        public Int16 opponents;
        public bool timeDepth;
        public bool useHashTable;
        public bool showThinking;
        public bool calcCancelled;
        public bool blockGUI;
        public int log2HashTableSize;

        public double time;
        public int depth;

        public int maxDepthSearchedHash;
        public bool cancelWithNoMoveAdd;
        public int evaluatedNodes;
        public int hashedPositionsFound;
        public int eVHashPos;
        public int noHashDepth;
        public bool testingHashDepth;
        public bool timerStartMove;
        public bool gameRunning;
        public bool testMode;
        public bool saveOnlyExactH;
        public UInt16 openingBookToTMoveNr;
        public bool saveInHashTable;
        public float scoreErrorMax;

        //eval
        public float rScoref;
        public float nbMobilityC;
        //paint
        public bool showLightning;
        public bool showPiecesOfTheBoard;
        public float pieceRadius;
        /// <summary>
        /// Nested struct, so copying an options value also copies its colors.
        /// </summary>
        public GameColors gC;
        public bool animatePieceMove;
        /// <summary>
        /// Single-precision points from System.Drawing.
        /// </summary>
        public PointF animatePPos;
        public PointF animateCPPos;
        public float animatePieceMoveTime;
        public bool cancelAnimation;
        public float lineThickness;
        public bool CompensateMouseUpTPM18;

    }
}
