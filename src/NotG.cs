/*
 * Sets up the engine state for a mill board of 24 positions, where position i is bit i of a uint:
 * default options and colours, two hash tables, random 64-bit hashing keys and bitmask lookup
 * tables. The constructor runs in a fixed order. It sets the options first, because
 * log2HashTableSize sizes hT and openingBook. It then allocates both tables, then fills
 * openingBook from HashTable.bin beside the executable, and only then draws the keys and builds
 * the masks. Dispose writes the same book back to that file. AddToPlayedMoves keeps the move
 * history and display snapshots in step, and the two comparers sort generated boards by score in
 * either direction.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

namespace MøllBitBoard{
	/// <summary>
	/// Owns the lookup masks, hash tables, opening book and played-move history; Dispose must be
	/// called for openingBook to be saved back to HashTable.bin.
	/// </summary>
	public class NotG : IDisposable
	{
		public options gameOptions;
		public GameColors dF;
		/// <summary>
		/// Sized 1&lt;&lt;log2HashTableSize in the constructor; with the default of 20 that is
		/// 1,048,576 slots.
		/// </summary>
		hashTable[] hT;
		/// <summary>
		/// Same size as hT; loaded record by record from HashTable.bin at construction and written
		/// back in full on Dispose, so its length must equal the record count the file is read and
		/// written with.
		/// </summary>
		public hashTable[] openingBook;
		public hashTable[] helpBook;
		hashValues hV;
		TimerCutStruct timerCut;
		/// <summary>
		/// one piece collects a one bit from the board
		/// </summary>
		public uint[] onePiece;
		/// <summary>
		/// pieceMills contains all 'adjacent' mills containing the piece at position x as one bit mask
		/// </summary>
		uint[,] pieceMills;
		/// <summary>
		/// holds the number of neighbours a piece at j has
		/// </summary>
		public int[] numberOfNeighbours;
		/// <summary>
		/// contains the neigbouring positions of the board positions as one bit mask
		/// </summary>
		public uint[,] pieceNeighbours;
		/// <summary>
		/// contains the neigbouring positions of the board positions (pNB[k,0..3] numbering starts at top left)
		/// </summary>
		int[,] pieceNeighboursPos;
		/// <summary>
		/// holds the number of twopiece neighbours attack possibilities (e.g. p: 00000000XXXX you only have to store XXXX, 1 byte will suffice)
		/// </summary>
		int[] numberOfTwoPNb;
		/// <summary>
		/// stores for every position the possible attacklocations for moving one and 2 positions away the 15+16 bit pattern (.,*) having only changes in two positions
		/// </summary>
		uint[,] twoPieceNb;
		/// <summary>
		/// allMills contains the mill masks for all 16 mills
		/// </summary>
		uint[] allMills;
		/// <summary>
		/// One table slot; Write and Read store it as 16 bytes: 8 for checksum, 2 for depth, 2 for
		/// entry_type and 4 for eval.
		/// </summary>
		public struct hashTable
		{
			public ulong checksum; // Zobrist key of the position
			public short depth; // depth of search, the entry is responsible for
			public short entry_type;
			public float eval; // the calcuted score for the position
		};
		/// <summary>
		/// Random 64-bit keys; all are drawn in InitializeHashValues from one fixed seed, in a
		/// fixed order.
		/// </summary>
		struct hashValues
		{
			/// <summary>
			/// First index is the board position 0..23, second is 0 or 1.
			/// </summary>
			public ulong[,] hV; //[24,2]
			public ulong blackesTurn;
			public ulong[] first18Positions;
		};
		struct TimerCutStruct
		{
            public oneBoard board;
            public int depth1;
			public int depth2;
			public float score;
		}
		// List of moves and results already calculated
		public ArrayList movesPlayed;
		/// <summary>
		/// calcResultsShown[k] is the copy of displayLines saved with movesPlayed[k];
		/// AddToPlayedMoves trims and extends both lists together.
		/// </summary>
		public ArrayList	calcResultsShown;
		/// <summary>
		/// Ten lines, copied as a new array into calcResultsShown each time a move is added.
		/// </summary>
		public string[]  displayLines;

		/// <summary>
		/// Order matters: log2HashTableSize must be set before the tables are sized, and
		/// openingBook must exist before ReadOpeningBook fills it. If no book file can be opened,
		/// every openingBook entry stays zero.
		/// </summary>
		public NotG()
		{
			onePiece=new uint[24];
			pieceMills=new uint[24,2];
			numberOfNeighbours=new int[24];
			pieceNeighbours=new uint[24,4];
			pieceNeighboursPos=new int[24,4];
			numberOfTwoPNb=new int[24];
			twoPieceNb=new uint[24,6];
			allMills=new uint[16];
			displayLines=new String[10];
			movesPlayed = new ArrayList();
			calcResultsShown = new ArrayList();

			//gameColors dF
			dF.boardColor=Color.BurlyWood;
			dF.linesColor=Color.Black;
			dF.whiteColor=Color.LightGray;
			dF.whiteRimColor=Color.WhiteSmoke;
			dF.blackColor=Color.DarkBlue;
			dF.blackRimColor=Color.SteelBlue;
			dF.PiecesNOBGridColor=Color.Black;

			gameOptions.opponents=1;
			gameOptions.timeDepth=false;
            gameOptions.useHashTable=true;
            gameOptions.showThinking=true;
            gameOptions.calcCancelled=false;
            gameOptions.blockGUI=false;
			// 20 gives 1<<20 slots for both hT and openingBook; ReadOpeningBook and
			// WriteOpeningBook recompute the record count from this option, so it must still equal
			// the array length when they run.
			gameOptions.log2HashTableSize=20;
			gameOptions.time=1;
			gameOptions.depth=1;
			gameOptions.cancelWithNoMoveAdd=false;
			gameOptions.evaluatedNodes=0;
			gameOptions.eVHashPos=0;
			gameOptions.noHashDepth=3;
			gameOptions.testingHashDepth=false;
			gameOptions.timerStartMove=false;
			gameOptions.gameRunning=false;
			gameOptions.testMode=false;
			gameOptions.saveInHashTable=true;
			gameOptions.saveOnlyExactH=false;
			gameOptions.openingBookToTMoveNr=8;
			gameOptions.scoreErrorMax=0.05F;
			gameOptions.rScoref=0.01F;
			gameOptions.nbMobilityC=0.2F;


			gameOptions.showLightning=false;
			gameOptions.animatePieceMove=true;
			gameOptions.animatePieceMoveTime=0.5F;
			gameOptions.cancelAnimation=false;
			gameOptions.showPiecesOfTheBoard=true;
			// Assigned only after every colour of dF has been set above.
			gameOptions.gC=dF;
			gameOptions.CompensateMouseUpTPM18=false;
			// Shift of a signed 1: values up to 30 give a positive size.
			hT=new hashTable[1<<gameOptions.log2HashTableSize];
			openingBook=new hashTable[1<<gameOptions.log2HashTableSize];
			// Needs only openingBook and log2HashTableSize; the keys and masks are built
			// afterwards.
			ReadOpeningBook();
            InitializeHashValues();
            InitializeBitStructures();
        }
        // =============ReleaseAllocatedMemory============
		protected virtual void Dispose(bool disposing)
		{

            // Only the explicit Dispose path saves the book; Dispose(false) does nothing.
            if( disposing )
			{
				ReleaseAllocatedMemory();
			}
        }
		public void Dispose()
		{
			Dispose(true);
            // Dispose(true) has already saved the book, so finalization is skipped.
            System.GC.SuppressFinalize(this);

        }
        private void ReleaseAllocatedMemory()
		{
			
			// Saving the opening book is the only release step; it replaces HashTable.bin.
			WriteOpeningBook();
		}
       
        // =============InitializeHashValues============
        void InitializeHashValues()
		{
			int i, j;
			// Fixed seed: as long as Module1's generator is deterministic, the same keys come out
			// each run, so checksums stored in HashTable.bin keep matching positions hashed later.
			Module1.srand(1u);
			hV.hV=new ulong[24,2];
			// Draws and discards 1000 values: each lands in hV[0,0], which the next loop
			// overwrites, so this only advances the generator before the real keys.
			for (i = 0; i < 1000; ++i)
				hV.hV[0,0]= rand64();
			for (i = 0; i < 24; ++i)

				for (j = 0; j < 2; ++j)

					hV.hV[i,j] = rand64();
			hV.blackesTurn = rand64();

			// Drawn after hV and blackesTurn, so their values depend on that order; changing any
			// earlier draw count shifts every later key and makes existing book checksums stop
			// matching.
			hV.first18Positions=new ulong[18];
			// Index 0 gets no random key; only indices 1..17 are drawn.
			hV.first18Positions[0] = 0;//dummy
			for( i = 1; i < 18; ++i)
				hV.first18Positions[i] = rand64();
			
		}
        //=============InitializeBitStructures============
        void InitializeBitStructures()
		// this initializes all the neighbour board positions in a bitfield format
		// in such a way that ANDing it with the board pettern will reveal the moves
		// available
		{
			int i,	j;
			// Shifted left once per position; the last stored value, 1<<23, fits easily in a uint.
			uint oneBit=1;
			for(i=0; i<24; i++)
			{
				onePiece[i]=oneBit;
				oneBit<<=1;
			}

			// Each case hand-codes position j, and its neighbours, two-step pairs and mills must
			// agree; for example position 4's neighbours 1 and 7 also form its mill
			// pieceMills[4,0].
			for(j=0;j<24;j++)
			{
				switch(j)
				{
					case 0:// positions of th neigbours of the square 0 (loop fashion 0 to 23 clockwise)
						numberOfNeighbours[j]=2;
						pieceNeighboursPos[j,0]=1;
						pieceNeighbours[j,0]=onePiece[1];
						pieceNeighboursPos[j,1]=9;
						pieceNeighbours[j,1]=onePiece[9];
						// Neighbour 1 has other neighbours 2 and 4, neighbour 9 has 10 and 21: 2 +
						// 2 = 4 filled entries.
						numberOfTwoPNb[j]=4;
						twoPieceNb[j,0]=onePiece[1] | onePiece[2];
						twoPieceNb[j,1]=onePiece[1] | onePiece[4];
						twoPieceNb[j,2]=onePiece[9] | onePiece[10];
						twoPieceNb[j,3]=onePiece[9] | onePiece[21];
						pieceMills[j,0]=onePiece[j] | onePiece[1] | onePiece[2];
						pieceMills[j,1]=onePiece[j] | onePiece[9] | onePiece[21];
						// allMills uses j only as a mill counter in cases 0..15; mill 0 is
						// positions 0-1-2.
						allMills[j]=onePiece[0] | onePiece[1] | onePiece[2];
						break;
					case 1:// positions of th neigbours of the square 1
						numberOfNeighbours[j]=3;
						pieceNeighboursPos[j,0]=0;
						pieceNeighbours[j,0]=onePiece[0];
						pieceNeighboursPos[j,1]=2;
						pieceNeighbours[j,1]=onePiece[2];
						pieceNeighboursPos[j,2]=4;
						pieceNeighbours[j,2]=onePiece[4];
						numberOfTwoPNb[j]=5;
						twoPieceNb[j,0]=onePiece[0] | onePiece[9];
						twoPieceNb[j,1]=onePiece[2] | onePiece[14];
						twoPieceNb[j,2]=onePiece[4] | onePiece[3];
						twoPieceNb[j,3]=onePiece[4] | onePiece[5];
						twoPieceNb[j,4]=onePiece[4] | onePiece[7];
						pieceMills[j,0]=onePiece[j] | onePiece[0] | onePiece[2];
						pieceMills[j,1]=onePiece[j] | onePiece[4] | onePiece[7];
						allMills[j]=onePiece[3] | onePiece[4] | onePiece[5];
						break;
					case 2:// positions of th neigbours of the square 2
						numberOfNeighbours[j]=2;
						pieceNeighboursPos[j,0]=1;
						pieceNeighbours[j,0]=onePiece[1];
						pieceNeighboursPos[j,1]=14;
						pieceNeighbours[j,1]=onePiece[14];
						numberOfTwoPNb[j]=4;
						twoPieceNb[j,0]=onePiece[1] | onePiece[0];
						twoPieceNb[j,1]=onePiece[1] | onePiece[4];
						twoPieceNb[j,2]=onePiece[14] | onePiece[13];
						twoPieceNb[j,3]=onePiece[14] | onePiece[23];
						pieceMills[j,0]=onePiece[j] | onePiece[0] | onePiece[1];
						pieceMills[j,1]=onePiece[j] | onePiece[14] | onePiece[23];
						allMills[j]=onePiece[6] | onePiece[7] | onePiece[8];
						break;
					case 3:// positions of th neigbours of the square 3
						numberOfNeighbours[j]=2;
						pieceNeighboursPos[j,0]=4;
						pieceNeighbours[j,0]=onePiece[4];
						pieceNeighboursPos[j,1]=10;
						pieceNeighbours[j,1]=onePiece[10];
						numberOfTwoPNb[j]=6;
						twoPieceNb[j,0]=onePiece[4] | onePiece[1];
						twoPieceNb[j,1]=onePiece[4] | onePiece[5];
						twoPieceNb[j,2]=onePiece[4] | onePiece[7];
						twoPieceNb[j,3]=onePiece[10] | onePiece[9];
						twoPieceNb[j,4]=onePiece[10] | onePiece[11];
						twoPieceNb[j,5]=onePiece[10] | onePiece[18];
						pieceMills[j,0]=onePiece[j] | onePiece[4] | onePiece[5];
						pieceMills[j,1]=onePiece[j] | onePiece[10] | onePiece[18];
						allMills[j]=onePiece[9] | onePiece[10] | onePiece[11];
						break;
					case 4:// positions of th neigbours of the square 4
						// Position 4 has four neighbours, so all four slots are used; its mills
						// are 1-4-7 and 3-4-5.
						numberOfNeighbours[j]=4;
						pieceNeighboursPos[j,0]=1;
						pieceNeighbours[j,0]=onePiece[1];
						pieceNeighboursPos[j,1]=3;
						pieceNeighbours[j,1]=onePiece[3];
						pieceNeighboursPos[j,2]=5;
						pieceNeighbours[j,2]=onePiece[5];
						pieceNeighboursPos[j,3]=7;
						pieceNeighbours[j,3]=onePiece[7];
						numberOfTwoPNb[j]=6;
						twoPieceNb[j,0]=onePiece[1] | onePiece[0];
						twoPieceNb[j,1]=onePiece[1] | onePiece[2];
						twoPieceNb[j,2]=onePiece[3] | onePiece[10];
						twoPieceNb[j,3]=onePiece[5] | onePiece[13];
						twoPieceNb[j,4]=onePiece[7] | onePiece[6];
						twoPieceNb[j,5]=onePiece[7] | onePiece[8];
						pieceMills[j,0]=onePiece[j] | onePiece[1] | onePiece[7];
						pieceMills[j,1]=onePiece[j] | onePiece[3] | onePiece[5];
						allMills[j]=onePiece[12] | onePiece[13] | onePiece[14];
						break;
					case 5:// positions of th neigbours of the square 5
						numberOfNeighbours[j]=2;
						pieceNeighboursPos[j,0]=4;
						pieceNeighbours[j,0]=onePiece[4];
						pieceNeighboursPos[j,1]=13;
						pieceNeighbours[j,1]=onePiece[13];
						numberOfTwoPNb[j]=6;
						twoPieceNb[j,0]=onePiece[4] | onePiece[1];
						twoPieceNb[j,1]=onePiece[4] | onePiece[3];
						twoPieceNb[j,2]=onePiece[4] | onePiece[7];
						twoPieceNb[j,3]=onePiece[13] | onePiece[12];
						twoPieceNb[j,4]=onePiece[13] | onePiece[14];
						twoPieceNb[j,5]=onePiece[13] | onePiece[20];
						pieceMills[j,0]=onePiece[j] | onePiece[3] | onePiece[4];
						pieceMills[j,1]=onePiece[j] | onePiece[13] | onePiece[20];
						allMills[j]=onePiece[15] | onePiece[16] | onePiece[17];
						break;
					case 6:// positions of th neigbours of the square 6
						numberOfNeighbours[j]=2;
						pieceNeighboursPos[j,0]=7;
						pieceNeighbours[j,0]=onePiece[7];
						pieceNeighboursPos[j,1]=11;
						pieceNeighbours[j,1]=onePiece[11];
						numberOfTwoPNb[j]=4;
						twoPieceNb[j,0]=onePiece[7] | onePiece[4];
						twoPieceNb[j,1]=onePiece[7] | onePiece[8];
						twoPieceNb[j,2]=onePiece[11] | onePiece[10];
						twoPieceNb[j,3]=onePiece[11] | onePiece[15];
						pieceMills[j,0]=onePiece[j] | onePiece[7] | onePiece[8];
						pieceMills[j,1]=onePiece[j] | onePiece[11] | onePiece[15];
						allMills[j]=onePiece[18] | onePiece[19] | onePiece[20];
						break;
					case 7:// positions of th neigbours of the square 7
						numberOfNeighbours[j]=3;
						pieceNeighboursPos[j,0]=4;
						pieceNeighbours[j,0]=onePiece[4];
						pieceNeighboursPos[j,1]=6;
						pieceNeighbours[j,1]=onePiece[6];
						pieceNeighboursPos[j,2]=8;
						pieceNeighbours[j,2]=onePiece[8];
						numberOfTwoPNb[j]=5;
						twoPieceNb[j,0]=onePiece[4] | onePiece[3];
						twoPieceNb[j,1]=onePiece[4] | onePiece[1];
						twoPieceNb[j,2]=onePiece[4] | onePiece[5];
						twoPieceNb[j,3]=onePiece[6] | onePiece[11];
						twoPieceNb[j,4]=onePiece[8] | onePiece[12];
						pieceMills[j,0]=onePiece[j] | onePiece[1] | onePiece[4];
						pieceMills[j,1]=onePiece[j] | onePiece[6] | onePiece[8];
						allMills[j]=onePiece[21] | onePiece[22] | onePiece[23];
						break;
					case 8:// positions of th neigbours of the square 8
						numberOfNeighbours[j]=2;
						pieceNeighboursPos[j,0]=7;
						pieceNeighbours[j,0]=onePiece[7];
						pieceNeighboursPos[j,1]=12;
						pieceNeighbours[j,1]=onePiece[12];
						numberOfTwoPNb[j]=4;
						twoPieceNb[j,0]=onePiece[7] | onePiece[4];
						twoPieceNb[j,1]=onePiece[7] | onePiece[6];
						twoPieceNb[j,2]=onePiece[12] | onePiece[13];
						twoPieceNb[j,3]=onePiece[12] | onePiece[17];
						pieceMills[j,0]=onePiece[j] | onePiece[6] | onePiece[7];
						pieceMills[j,1]=onePiece[j] | onePiece[12] | onePiece[17];
						// Mill 8 is the first of the eight that are not consecutive triples:
						// 0-9-21.
						allMills[j]=onePiece[0] | onePiece[9] | onePiece[21];
						break;
					case 9:// positions of th neigbours of the square 9
						numberOfNeighbours[j]=3;
						pieceNeighboursPos[j,0]=0;
						pieceNeighbours[j,0]=onePiece[0];
						pieceNeighboursPos[j,1]=10;
						pieceNeighbours[j,1]=onePiece[10];
						pieceNeighboursPos[j,2]=21;
						pieceNeighbours[j,2]=onePiece[21];
						numberOfTwoPNb[j]=5;
						twoPieceNb[j,0]=onePiece[0] | onePiece[1];
						twoPieceNb[j,1]=onePiece[10] | onePiece[3];
						twoPieceNb[j,2]=onePiece[10] | onePiece[11];
						twoPieceNb[j,3]=onePiece[10] | onePiece[18];
						twoPieceNb[j,4]=onePiece[21] | onePiece[22];
						pieceMills[j,0]=onePiece[j] | onePiece[0] | onePiece[21];
						pieceMills[j,1]=onePiece[j] | onePiece[10] | onePiece[11];
						allMills[j]=onePiece[3] | onePiece[10] | onePiece[18];
						break;
					case 10:// positions of th neigbours of the square 10
						numberOfNeighbours[j]=4;
						pieceNeighboursPos[j,0]=3;
						pieceNeighbours[j,0]=onePiece[3];
						pieceNeighboursPos[j,1]=9;
						pieceNeighbours[j,1]=onePiece[9];
						pieceNeighboursPos[j,2]=11;
						pieceNeighbours[j,2]=onePiece[11];
						pieceNeighboursPos[j,3]=18;
						pieceNeighbours[j,3]=onePiece[18];
						numberOfTwoPNb[j]=6;
						twoPieceNb[j,0]=onePiece[3] | onePiece[4];
						twoPieceNb[j,1]=onePiece[9] | onePiece[0];
						twoPieceNb[j,2]=onePiece[9] | onePiece[21];
						twoPieceNb[j,3]=onePiece[11] | onePiece[6];
						twoPieceNb[j,4]=onePiece[11] | onePiece[15];
						twoPieceNb[j,5]=onePiece[18] | onePiece[19];
						pieceMills[j,0]=onePiece[j] | onePiece[3] | onePiece[18];
						pieceMills[j,1]=onePiece[j] | onePiece[9] | onePiece[11];
						allMills[j]=onePiece[6] | onePiece[11] | onePiece[15];
						break;
					case 11:// positions of th neigbours of the square 11
						numberOfNeighbours[j]=3;
						pieceNeighboursPos[j,0]=6;
						pieceNeighbours[j,0]=onePiece[6];
						pieceNeighboursPos[j,1]=10;
						pieceNeighbours[j,1]=onePiece[10];
						pieceNeighboursPos[j,2]=15;
						pieceNeighbours[j,2]=onePiece[15];
						numberOfTwoPNb[j]=5;
						twoPieceNb[j,0]=onePiece[6] | onePiece[7];
						twoPieceNb[j,1]=onePiece[10] | onePiece[3];
						twoPieceNb[j,2]=onePiece[10] | onePiece[9];
						twoPieceNb[j,3]=onePiece[10] | onePiece[18];
						twoPieceNb[j,4]=onePiece[15] | onePiece[16];
						pieceMills[j,0]=onePiece[j] | onePiece[6] | onePiece[15];
						pieceMills[j,1]=onePiece[j] | onePiece[9] | onePiece[10];
						allMills[j]=onePiece[1] | onePiece[4] | onePiece[7];
						break;
					case 12:// positions of th neigbours of the square 12
						numberOfNeighbours[j]=3;
						pieceNeighboursPos[j,0]=8;
						pieceNeighbours[j,0]=onePiece[8];
						pieceNeighboursPos[j,1]=13;
						pieceNeighbours[j,1]=onePiece[13];
						pieceNeighboursPos[j,2]=17;
						pieceNeighbours[j,2]=onePiece[17];
						numberOfTwoPNb[j]=5;
						twoPieceNb[j,0]=onePiece[8] | onePiece[7];
						twoPieceNb[j,1]=onePiece[13] | onePiece[5];
						twoPieceNb[j,2]=onePiece[13] | onePiece[14];
						twoPieceNb[j,3]=onePiece[13] | onePiece[20];
						twoPieceNb[j,4]=onePiece[17] | onePiece[16];
						pieceMills[j,0]=onePiece[j] | onePiece[8] | onePiece[17];
						pieceMills[j,1]=onePiece[j] | onePiece[13] | onePiece[14];
						allMills[j]=onePiece[16] | onePiece[19] | onePiece[22];
						break;
					case 13:// positions of th neigbours of the square 13
						numberOfNeighbours[j]=4;
						pieceNeighboursPos[j,0]=5;
						pieceNeighbours[j,0]=onePiece[5];
						pieceNeighboursPos[j,1]=12;
						pieceNeighbours[j,1]=onePiece[12];
						pieceNeighboursPos[j,2]=14;
						pieceNeighbours[j,2]=onePiece[14];
						pieceNeighboursPos[j,3]=20;
						pieceNeighbours[j,3]=onePiece[20];
						numberOfTwoPNb[j]=6;
						twoPieceNb[j,0]=onePiece[5] | onePiece[4];
						twoPieceNb[j,1]=onePiece[12] | onePiece[8];
						twoPieceNb[j,2]=onePiece[12] | onePiece[17];
						twoPieceNb[j,3]=onePiece[20] | onePiece[19];
						twoPieceNb[j,4]=onePiece[14] | onePiece[2];
						twoPieceNb[j,5]=onePiece[14] | onePiece[23];
						pieceMills[j,0]=onePiece[j] | onePiece[5] | onePiece[20];
						pieceMills[j,1]=onePiece[j] | onePiece[12] | onePiece[14];
						allMills[j]=onePiece[8] | onePiece[12] | onePiece[17];
						break;
					case 14:// positions of th neigbours of the square 14
						numberOfNeighbours[j]=3;
						pieceNeighboursPos[j,0]=2;
						pieceNeighbours[j,0]=onePiece[2];
						pieceNeighboursPos[j,1]=13;
						pieceNeighbours[j,1]=onePiece[13];
						pieceNeighboursPos[j,2]=23;
						pieceNeighbours[j,2]=onePiece[23];
						numberOfTwoPNb[j]=5;
						twoPieceNb[j,0]=onePiece[2] | onePiece[1];
						twoPieceNb[j,1]=onePiece[13] | onePiece[5];
						twoPieceNb[j,2]=onePiece[13] | onePiece[12];
						twoPieceNb[j,3]=onePiece[13] | onePiece[20];
						twoPieceNb[j,4]=onePiece[23] | onePiece[22];
						pieceMills[j,0]=onePiece[j] | onePiece[2] | onePiece[23];
						pieceMills[j,1]=onePiece[j] | onePiece[12] | onePiece[13];
						allMills[j]=onePiece[5] | onePiece[13] | onePiece[20];
						break;
					case 15:// positions of th neigbours of the square 15
						numberOfNeighbours[j]=2;
						pieceNeighboursPos[j,0]=11;
						pieceNeighbours[j,0]=onePiece[11];
						pieceNeighboursPos[j,1]=16;
						pieceNeighbours[j,1]=onePiece[16];
						numberOfTwoPNb[j]=4;
						twoPieceNb[j,0]=onePiece[11] | onePiece[6];
						twoPieceNb[j,1]=onePiece[11] | onePiece[10];
						twoPieceNb[j,2]=onePiece[16] | onePiece[17];
						twoPieceNb[j,3]=onePiece[16] | onePiece[19];
						pieceMills[j,0]=onePiece[j] | onePiece[6] | onePiece[11];
						pieceMills[j,1]=onePiece[j] | onePiece[16] | onePiece[17];
						allMills[j]=onePiece[2] | onePiece[14] | onePiece[23];
						break;
					case 16:// positions of th neigbours of the square 16
						numberOfNeighbours[j]=3;
						pieceNeighboursPos[j,0]=15;
						pieceNeighbours[j,0]=onePiece[15];
						pieceNeighboursPos[j,1]=17;
						pieceNeighbours[j,1]=onePiece[17];
						pieceNeighboursPos[j,2]=19;
						pieceNeighbours[j,2]=onePiece[19];
						numberOfTwoPNb[j]=5;
						twoPieceNb[j,0]=onePiece[15] | onePiece[11];
						twoPieceNb[j,1]=onePiece[19] | onePiece[18];
						twoPieceNb[j,2]=onePiece[19] | onePiece[20];
						twoPieceNb[j,3]=onePiece[19] | onePiece[22];
						twoPieceNb[j,4]=onePiece[17] | onePiece[12];
						pieceMills[j,0]=onePiece[j] | onePiece[15] | onePiece[17];
						pieceMills[j,1]=onePiece[j] | onePiece[19] | onePiece[22];
						// No allMills entry is written from here on; all 16 mills were assigned in
						// cases 0..15.
						break;
					case 17:// positions of th neigbours of the square 17
						numberOfNeighbours[j]=2;
						pieceNeighboursPos[j,0]=12;
						pieceNeighbours[j,0]=onePiece[12];
						pieceNeighboursPos[j,1]=16;
						pieceNeighbours[j,1]=onePiece[16];
						numberOfTwoPNb[j]=4;
						twoPieceNb[j,0]=onePiece[12] | onePiece[8];
						twoPieceNb[j,1]=onePiece[12] | onePiece[13];
						twoPieceNb[j,2]=onePiece[16] | onePiece[15];
						twoPieceNb[j,3]=onePiece[16] | onePiece[19];
						pieceMills[j,0]=onePiece[j] | onePiece[8] | onePiece[12];
						pieceMills[j,1]=onePiece[j] | onePiece[15] | onePiece[16];
						break;
					case 18:// positions of th neigbours of the square 18
						numberOfNeighbours[j]=2;
						pieceNeighboursPos[j,0]=10;
						pieceNeighbours[j,0]=onePiece[10];
						pieceNeighboursPos[j,1]=19;
						pieceNeighbours[j,1]=onePiece[19];
						numberOfTwoPNb[j]=6;
						twoPieceNb[j,0]=onePiece[10] | onePiece[9];
						twoPieceNb[j,1]=onePiece[10] | onePiece[3];
						twoPieceNb[j,2]=onePiece[10] | onePiece[11];
						twoPieceNb[j,3]=onePiece[19] | onePiece[16];
						twoPieceNb[j,4]=onePiece[19] | onePiece[20];
						twoPieceNb[j,5]=onePiece[19] | onePiece[22];
						pieceMills[j,0]=onePiece[j] | onePiece[3] | onePiece[10];
						pieceMills[j,1]=onePiece[j] | onePiece[19] | onePiece[20];
						break;
					case 19:// positions of th neigbours of the square 19
						numberOfNeighbours[j]=4;
						pieceNeighboursPos[j,0]=16;
						pieceNeighbours[j,0]=onePiece[16];
						pieceNeighboursPos[j,1]=18;
						pieceNeighbours[j,1]=onePiece[18];
						pieceNeighboursPos[j,2]=20;
						pieceNeighbours[j,2]=onePiece[20];
						pieceNeighboursPos[j,3]=22;
						pieceNeighbours[j,3]=onePiece[22];
						numberOfTwoPNb[j]=6;
						twoPieceNb[j,0]=onePiece[16] | onePiece[15];
						twoPieceNb[j,1]=onePiece[16] | onePiece[17];
						twoPieceNb[j,2]=onePiece[18] | onePiece[10];
						twoPieceNb[j,3]=onePiece[20] | onePiece[13];
						twoPieceNb[j,4]=onePiece[22] | onePiece[21];
						twoPieceNb[j,5]=onePiece[22] | onePiece[23];
						pieceMills[j,0]=onePiece[j] | onePiece[16] | onePiece[22];
						pieceMills[j,1]=onePiece[j] | onePiece[18] | onePiece[20];
						break;
					case 20:// positions of th neigbours of the square 20
						numberOfNeighbours[j]=2;
						pieceNeighboursPos[j,0]=13;
						pieceNeighbours[j,0]=onePiece[13];
						pieceNeighboursPos[j,1]=19;
						pieceNeighbours[j,1]=onePiece[19];
						numberOfTwoPNb[j]=6;
						twoPieceNb[j,0]=onePiece[13] | onePiece[12];
						twoPieceNb[j,1]=onePiece[13] | onePiece[5];
						twoPieceNb[j,2]=onePiece[13] | onePiece[14];
						twoPieceNb[j,3]=onePiece[19] | onePiece[16];
						twoPieceNb[j,4]=onePiece[19] | onePiece[18];
						twoPieceNb[j,5]=onePiece[19] | onePiece[22];
						pieceMills[j,0]=onePiece[j] | onePiece[5] | onePiece[13];
						pieceMills[j,1]=onePiece[j] | onePiece[18] | onePiece[19];
						break;
					case 21:// positions of th neigbours of the square 21
						numberOfNeighbours[j]=2;
						pieceNeighboursPos[j,0]=9;
						pieceNeighbours[j,0]=onePiece[9];
						pieceNeighboursPos[j,1]=22;
						pieceNeighbours[j,1]=onePiece[22];
						numberOfTwoPNb[j]=4;
						twoPieceNb[j,0]=onePiece[9] | onePiece[0];
						twoPieceNb[j,1]=onePiece[9] | onePiece[10];
						twoPieceNb[j,2]=onePiece[22] | onePiece[19];
						twoPieceNb[j,3]=onePiece[22] | onePiece[23];
						pieceMills[j,0]=onePiece[j] | onePiece[0] | onePiece[9];
						pieceMills[j,1]=onePiece[j] | onePiece[22] | onePiece[23];
						break;
					case 22:// positions of th neigbours of the square 22
						numberOfNeighbours[j]=3;
						pieceNeighboursPos[j,0]=19;
						pieceNeighbours[j,0]=onePiece[19];
						pieceNeighboursPos[j,1]=21;
						pieceNeighbours[j,1]=onePiece[21];
						pieceNeighboursPos[j,2]=23;
						pieceNeighbours[j,2]=onePiece[23];
						numberOfTwoPNb[j]=5;
						twoPieceNb[j,0]=onePiece[21] | onePiece[9];
						twoPieceNb[j,1]=onePiece[19] | onePiece[18];
						twoPieceNb[j,2]=onePiece[19] | onePiece[16];
						twoPieceNb[j,3]=onePiece[19] | onePiece[20];
						twoPieceNb[j,4]=onePiece[23] | onePiece[14];
						pieceMills[j,0]=onePiece[j] | onePiece[16] | onePiece[19];
						pieceMills[j,1]=onePiece[j] | onePiece[21] | onePiece[23];
						break;
					case 23:// positions of th neigbours of the square 23
						numberOfNeighbours[j]=2;
						pieceNeighboursPos[j,0]=14;
						pieceNeighbours[j,0]=onePiece[14];
						pieceNeighboursPos[j,1]=22;
						pieceNeighbours[j,1]=onePiece[22];
						numberOfTwoPNb[j]=4;
						twoPieceNb[j,0]=onePiece[22] | onePiece[21];
						twoPieceNb[j,1]=onePiece[22] | onePiece[19];
						twoPieceNb[j,2]=onePiece[14] | onePiece[13];
						twoPieceNb[j,3]=onePiece[14] | onePiece[2];
						pieceMills[j,0]=onePiece[j] | onePiece[2] | onePiece[14];
						pieceMills[j,1]=onePiece[j] | onePiece[21] | onePiece[22];
						break;
				}
			}
		}
		
		/// <summary>
		/// Builds 16 bits from two calls: rand()*2 supplies the upper bits and a second call above
		/// 16384 sets the lowest bit. The cast keeps only the low 16 bits of the sum.
		/// </summary>
		private ushort rand16() 
		{ 
			ushort tmpUInt=(ushort)(Module1.rand()*2);
			if(Module1.rand()>16384)tmpUInt++;
			return tmpUInt;	
		}
		private uint rand32()
		{ 
			// Multiplying the first rand16 by 65536 moves it into bits 16..31; the second fills
			// bits 0..15.
			return rand16()*65536u+rand16();
		}
		private ulong rand64()
		{
			// The first rand32 is cast to ulong before multiplying by 2^32, so the product is
			// 64-bit and becomes the high half; C# evaluates the left call first.
			return ((ulong)rand32()*4294967296)+rand32();
		}
		
		private float fRand(){
			// Divides rand()'s value by 32768.0 and returns it as a float.
			return (float)(Module1.rand()/32768.0);
		}

		/// <summary>
		/// Treats tB.moveNr as the index tB will take. With 10 moves stored and moveNr 7, entries
		/// 7..9 are removed and tB lands at index 7, making the count 8. When moveNr is at or past
		/// the count, nothing is removed and tB is appended at the end.
		/// </summary>
		public void AddToPlayedMoves(oneBoard tB)
		{	int i;
			if(movesPlayed.Count>tB.moveNr)
			{	calcResultsShown.RemoveRange(tB.moveNr, movesPlayed.Count-tB.moveNr);
				movesPlayed.RemoveRange(tB.moveNr, movesPlayed.Count-tB.moveNr);
			}
		string[] tempDL=new string[10];
			// Copies the ten entries into a new array, so later changes to displayLines do not
			// alter the saved snapshot.
			for(i=0;i<10;i++)tempDL[i]=displayLines[i];
			movesPlayed.Add(tB);
			calcResultsShown.Add(tempDL);
		}
   	
		/// <summary>
		/// WriteOpeningBook writes/saves the opening book to disk
		/// </summary>
		private void WriteOpeningBook()
		{
			String pathTable=null;
			int i;
			System.IO.BinaryWriter  binWriter1 = null;
			int lastBackSlashPos;
			System.IO.FileStream FStr=null;
			// Record count comes from the option, not openingBook.Length; at 16 bytes per record
			// the default of 20 gives a 16 MiB file.
			int tablesize=1<<gameOptions.log2HashTableSize;
			try
			{	pathTable=Application.ExecutablePath;
				// Drops everything after the last backslash, leaving the executable's folder with
				// its trailing separator.
				lastBackSlashPos=pathTable.LastIndexOf('\\');
				pathTable=pathTable.Remove(lastBackSlashPos+1,pathTable.Length-lastBackSlashPos-1);
				pathTable=pathTable+@"HashTable.bin";
				// FileMode.Create starts the file empty, replacing any existing one.
				FStr=new System.IO.FileStream(pathTable,System.IO.FileMode.Create,System.IO.FileAccess.Write);
				binWriter1 = new System.IO.BinaryWriter(FStr);
				binWriter1.BaseStream.Seek(0, System.IO.SeekOrigin.Begin);
			}
			catch(Exception e)
			{
				// Shows the exception and returns without writing any record.
				MessageBox.Show(e.ToString(), "WriteHashTable");  
				return;
			}
			// Writes the records in index order, the order ReadOpeningBook reads them back;
			// exceptions raised here are outside the try above.
			for(i=0;i<tablesize;i++)
			{

				Write(binWriter1, i);
			}
			binWriter1.Close();
		}
		/// <summary>
		/// ReadOpeningBook reads the opening book from disk
		/// </summary>
		private void ReadOpeningBook()
		{
			String pathTable=null;
			System.IO.BinaryReader  binReader1;
			int lastBackSlashPos,i;            
			System.IO.FileStream FStr=null;
			binReader1 = null;
			int tablesize=1<<gameOptions.log2HashTableSize;
			try
			{	pathTable=Application.ExecutablePath;
				lastBackSlashPos=pathTable.LastIndexOf('\\');
				pathTable=pathTable.Remove(lastBackSlashPos+1,pathTable.Length-lastBackSlashPos-1);
				pathTable=pathTable+@"HashTable.bin";
				// FileMode.Open throws when the file is absent; the catch then leaves openingBook
				// all zero, and Dispose later writes a full-size file.
				FStr=new System.IO.FileStream(pathTable,System.IO.FileMode.Open,System.IO.FileAccess.Read);
				binReader1 = new System.IO.BinaryReader(FStr);
				binReader1.BaseStream.Seek(0, System.IO.SeekOrigin.Begin);
			}
			catch(Exception)
			{
				System.Windows.Forms.MessageBox.Show("Generating new hash table", "Reading hash table");
				return;
			}

			for(i=0;i<tablesize;i++)
			{
				try
				{
					// A file with fewer records than tablesize throws part way; a 2^19-record
					// file, for example, fails at i = 524288.
					Read(binReader1, i);
				}
				catch(Exception e)
				{
					MessageBox.Show(e.ToString(), "ReadHashTable");
					binReader1.Close();
					// The short file is deleted; entries read before the failure stay in
					// openingBook, and Dispose writes a full-size file.
					System.IO.File.Delete(pathTable);
					return;
				}
			}
			binReader1.Close();
		}

		/// <summary>
		/// Field order and types fix the file layout and must mirror Read: ulong, short, short,
		/// float.
		/// </summary>
		private void Write(System.IO.BinaryWriter bw, int i0)
		{
			bw.Write(openingBook[i0].checksum);
			bw.Write(openingBook[i0].depth);
			bw.Write(openingBook[i0].entry_type);
			bw.Write(openingBook[i0].eval);
		}

		/// <summary>
		/// Fills openingBook[i0] in the same order Write used; any other order would load bytes
		/// into the wrong fields without an error.
		/// </summary>
		private void Read( System.IO.BinaryReader br, int i0)
		{
			openingBook[i0].checksum=br.ReadUInt64();
			openingBook[i0].depth=br.ReadInt16();
			openingBook[i0].entry_type=br.ReadInt16();
			openingBook[i0].eval=br.ReadSingle();
       }

		/// <summary>
		/// turn false sorts scores from high to low, true from low to high; every element must be a
		/// oneBoard or the comparer's cast throws during the sort.
		/// </summary>
		private void SortTheGeneratedListOfMoves(ArrayList gMoves, bool turn)
		{
			if(turn==false)
			{
				gMoves.Sort(new nMyfloatComparerClass());
			}
			else
			{	gMoves.Sort(new myfloatComparerClass());
			}
		}
		/// <summary>
		/// Tests the lowest bit, which also holds for negative values in two's complement: -4 gives
		/// true, -3 false.
		/// </summary>
		private bool Even(int iV)
		{	bool ret=false;
			if((iV&1)==0)
			{	ret=true;
			}
			return ret;
		}

		/// <summary>
		/// Sorts in ascending order of oneBoard.score.
		/// </summary>
		private class myfloatComparerClass:IComparer
		{
			/// <summary>
			/// Held as fields, so each comparer instance keeps the last pair it compared; a new
			/// instance is made for each sort.
			/// </summary>
			float xV;float yV;
            
            public int Compare(object x, object y)
			{	xV=((oneBoard)x).score;
				yV=((oneBoard)y).score;
			int ret;
				// Returns 1 when x scores higher, so larger scores end up later.
				if(xV>yV)ret=1;
				else if(xV<yV)ret=-1;
				else if(xV==yV)ret=0;
				else
				{System.Windows.Forms.MessageBox.Show("This should never Happen", "mydoubleCompareClass");
					// Reached only when a score is NaN, since every comparison with NaN is false;
					// the message box then appears in the middle of the sort.
					ret=-10;
				}
				return ret;
			}
		}
		/// <summary>
		/// Mirror of myfloatComparerClass: sorts in descending order of score.
		/// </summary>
		private class nMyfloatComparerClass:IComparer
		{	float xV;float yV;

            public int Compare(object x, object y)
			{	xV=((oneBoard)x).score;
				yV=((oneBoard)y).score;
			int ret;
				// Returns -1 when x scores higher, so larger scores come first.
				if(xV>yV)ret=-1;
				else if(xV<yV)ret=1;
				else if(xV==yV)ret=0;
				else
				{System.Windows.Forms.MessageBox.Show("This should never Happen", "mydoubleCompareClass");
					// As in the ascending comparer, only a NaN score leads here.
					ret=-10;
				}
				return ret;
			}
		}


  	}
}
