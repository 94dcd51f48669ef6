/*
 * Checks what NotG builds: Module1's repeatable random sequence, the board neighbour tables, the
 * played-move lists and the opening book file. Each NotG is made through Dialogs.NewNotG, which
 * closes every window opened during construction and returns its title, so a test can assert which
 * message was shown. The book tests create and delete HashTable.bin in the working directory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Xunit;

namespace MøllBitBoard.Tests
{
    public class NotGTests
    {
        /// <summary>
        /// Records in the opening book; at 16 bytes each the file holds 16,777,216 bytes.
        /// </summary>
        const int Records = 1 << 20;

        [Fact]
        public void RandRepeatsTheCRuntimeSequenceForASeed()
        {
            // Seed 1 sets state to 1 * 214013 + 2531011 = 2745024 on the first call, and 2745024
            // >> 16 = 41.
            Module1.srand(1u);
            Assert.Equal(new[] { 41, 18467, 6334, 26500 }, new[] { Module1.rand(), Module1.rand(), Module1.rand(), Module1.rand() });

            // The same seed must replay the same 5000 values, each within the 15 bits the mask
            // keeps.
            Module1.srand(7u);
            List<int> first = new List<int>();
            for (int i = 0; i < 5000; i++)
                first.Add(Module1.rand());
            Module1.srand(7u);
            for (int i = 0; i < 5000; i++)
                Assert.Equal(first[i], Module1.rand());
            Assert.All(first, v => Assert.InRange(v, 0, 32767));
        }

        [Fact]
        public void BoardTablesHoldSymmetricNeighbours()
        {
            List<string> titles;
            NotG notG = Dialogs.NewNotG(out titles);
            // These tables are private, so reflection reads them by field name.
            uint[,] twoPieceNb = (uint[,])typeof(NotG).GetField("twoPieceNb", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(notG);
            int[] numberOfTwoPNb = (int[])typeof(NotG).GetField("numberOfTwoPNb", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(notG);

            Assert.Equal(notG.onePiece[1] | notG.onePiece[9], Neighbours(notG, 0));
            for (int i = 0; i < 24; i++)
            {
                // Point i has bit i set and no other.
                Assert.Equal(1u << i, notG.onePiece[i]);
                Assert.InRange(notG.numberOfNeighbours[i], 2, 4);
                int paths = 0;
                foreach (int j in Enumerate(Neighbours(notG, i)))
                {
                    // If j neighbours i, then i must neighbour j.
                    Assert.NotEqual(0u, Neighbours(notG, j) & notG.onePiece[i]);
                    // twoPieceNb holds every two-step path from i, through j to k.
                    foreach (int k in Enumerate(Neighbours(notG, j) & ~notG.onePiece[i]))
                    {
                        // Masking out i leaves out the step back to the start.
                        paths++;
                        Assert.Contains(notG.onePiece[j] | notG.onePiece[k], Slots(twoPieceNb, i, numberOfTwoPNb[i]));
                    }
                }
                // Each neighbour j adds its own neighbour count minus one, so neighbours with 3
                // and 2 neighbours give 2 + 1 = 3 entries.
                Assert.Equal(paths, numberOfTwoPNb[i]);
            }
        }

        /// <summary>
        /// ORs the first numberOfNeighbours[i] entries of row i into one mask.
        /// </summary>
        static uint Neighbours(NotG notG, int i)
        {
            uint bits = 0;
            for (int n = 0; n < notG.numberOfNeighbours[i]; n++)
                bits |= notG.pieceNeighbours[i, n];
            return bits;
        }

        static IEnumerable<int> Enumerate(uint bits)
        {
            for (int k = 0; k < 24; k++)
                if ((bits & (1u << k)) != 0)
                    yield return k;
        }

        /// <summary>
        /// Only the first count slots of row i are searched.
        /// </summary>
        static List<uint> Slots(uint[,] table, int i, int count)
        {
            List<uint> slots = new List<uint>();
            for (int n = 0; n < count; n++)
                slots.Add(table[i, n]);
            return slots;
        }

        [Fact]
        public void AddToPlayedMovesCutsTheOldContinuationAndCopiesTheLines()
        {
            List<string> titles;
            NotG notG = Dialogs.NewNotG(out titles);
            for (ushort m = 0; m < 10; m++)
            {
                notG.displayLines[0] = "move " + m;
                notG.AddToPlayedMoves(new oneBoard { moveNr = m });
            }
            notG.displayLines[0] = "new move";
            // Move number 6 cuts entries 6 to 9 and stores the new move at index 6, leaving 7
            // entries in each list.
            notG.AddToPlayedMoves(new oneBoard { moveNr = 6, score = 2.5F });
            // A later change to displayLines must not reach stored entry 6, so the lines are
            // expected to be copied.
            notG.displayLines[0] = "changed later";

            Assert.Equal(7, notG.movesPlayed.Count);
            Assert.Equal(7, notG.calcResultsShown.Count);
            Assert.Equal(2.5F, ((oneBoard)notG.movesPlayed[6]).score);
            Assert.Equal("move 5", ((string[])notG.calcResultsShown[5])[0]);
            Assert.Equal("new move", ((string[])notG.calcResultsShown[6])[0]);
        }

        [Fact]
        public void OpeningBookIsWrittenOnDisposeAndReadBack()
        {
            // Without a file, the constructor is expected to show one window titled Reading hash
            // table and leave the book zeroed.
            File.Delete("HashTable.bin");
            List<string> titles;
            NotG notG = Dialogs.NewNotG(out titles);
            Assert.Equal(new[] { "Reading hash table" }, titles);
            Assert.Equal(0UL, notG.openingBook[5].checksum);

            notG.openingBook[5] = new NotG.hashTable { checksum = 0x1122334455667788UL, depth = 3, entry_type = -2, eval = 1.5F };
            notG.openingBook[Records - 1].checksum = 99;
            notG.Dispose();

            byte[] file = File.ReadAllBytes("HashTable.bin");
            // Each record is an 8-byte checksum, a 2-byte depth, a 2-byte entry_type and a 4-byte
            // eval, so record 5 starts at byte 80.
            Assert.Equal(Records * 16, file.Length);
            Assert.Equal(0x1122334455667788UL, BitConverter.ToUInt64(file, 5 * 16));
            Assert.Equal(3, BitConverter.ToInt16(file, 5 * 16 + 8));
            Assert.Equal(-2, BitConverter.ToInt16(file, 5 * 16 + 10));
            Assert.Equal(1.5F, BitConverter.ToSingle(file, 5 * 16 + 12));

            NotG again = Dialogs.NewNotG(out titles);
            // Reading a complete file shows no window.
            Assert.Empty(titles);
            Assert.Equal(notG.openingBook[5], again.openingBook[5]);
            Assert.Equal(99UL, again.openingBook[Records - 1].checksum);
        }

        [Fact]
        public void ShortOpeningBookIsReportedDeletedAndKeepsTheRecordsBeforeItsEnd()
        {
            // Three whole 16-byte records with checksums 1 to 3, then 5 stray bytes, 53 bytes in
            // all.
            using (BinaryWriter w = new BinaryWriter(File.Create("HashTable.bin")))
            {
                for (ulong i = 1; i <= 3; i++)
                {
                    w.Write(i);
                    w.Write((short)i);
                    w.Write((short)0);
                    w.Write(0.25F);
                }
                w.Write(new byte[5]);
            }
            List<string> titles;
            NotG notG = Dialogs.NewNotG(out titles);

            // A short file is expected to raise one window titled ReadHashTable and be deleted.
            // The three whole records are kept and the rest stays zero.
            Assert.Equal(new[] { "ReadHashTable" }, titles);
            Assert.False(File.Exists("HashTable.bin"));
            Assert.Equal(3UL, notG.openingBook[2].checksum);
            Assert.Equal(0.25F, notG.openingBook[2].eval);
            Assert.Equal(0UL, notG.openingBook[3].checksum);
        }
    }
}
