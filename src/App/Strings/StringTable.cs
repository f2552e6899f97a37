namespace App.Strings
{
    using System.Runtime.InteropServices;
    using System.Text;

    /// <summary>
    /// StringTable keeps every entry's bytes end to end in one array, with a parallel cache of
    /// decoded strings. Getter N always reads cache slot N, and on its first call decodes its own
    /// slice of the byte array. Apart from the byte pass in the static constructor, nothing is
    /// decoded up front. The layout attribute governs instance field layout, and this class
    /// declares only static fields.
    /// </summary>
    [StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
    internal class StringTable
    {
        /// <summary>
        /// Holds the transformed bytes once the static constructor has run. Every getter's offset
        /// and length index into this array, so byte positions are fixed. Inserting or removing a
        /// byte shifts every later entry. It also changes the mask applied to each later byte,
        /// because the mask depends on absolute position. New entries can only be appended at the
        /// end, stored pre-masked for the positions they will occupy.
        /// </summary>
        internal static byte[] EncodedBytes;
        /// <summary>
        /// One slot per getter, 419 in all (indices 0 through 418). A null slot means the entry has
        /// not been decoded yet. A non-null slot, even an empty string, is returned as it stands.
        /// Adding a getter means raising the size in the static constructor; otherwise the new
        /// index throws IndexOutOfRangeException.
        /// </summary>
        internal static string[] StringCache;

        /// <summary>
        /// Decodes one entry from EncodedBytes and stores it in the cache. index must be the
        /// calling getter's own slot. If another slot were passed, that other getter would later
        /// return this text and never decode its own. offset and length count bytes, not
        /// characters.
        /// </summary>
        private static string Decode(int index, int offset, int length)
        {
            string value;
            // Encoding.UTF8.GetString throws ArgumentOutOfRangeException when offset or length is
            // negative, or when offset + length exceeds the array length. So every pair a getter
            // passes has to lie inside the table. A multi-byte character makes the string shorter
            // than length: two bytes that form one character yield one char. Encoding.UTF8 uses
            // replacement fallback, so an invalid sequence becomes U+FFFD rather than throwing.
            value = Encoding.UTF8.GetString(EncodedBytes, offset, length);
            // Stored before returning so that later calls find it. There is no lock. Two threads
            // that miss the cache at the same moment both decode the same bytes and both store.
            // The later store replaces the earlier one, and a reference write is atomic, so a
            // reader sees either null or a complete string. Contents are equal, but callers may
            // hold distinct instances, so compare with Equals rather than by reference.
            StringCache[index] = value;
            return value;
        }

        /// <summary>
        /// Every getter follows one pattern: cache slot N, an offset equal to the previous entry's
        /// offset plus its length, and the entry's byte length. Entry 0 opens the table at position
        /// 0 and takes 9 bytes, positions 0 through 8. Those positions are masked with 170, 171,
        /// 168, 169, 174, 175, 172, 173 and 162 in turn.
        /// </summary>
        public static string CachedString0()
        {
            // Decode is reached only while the slot is null. After the first call the stored
            // string comes back from the cache without touching EncodedBytes.
            return StringCache[0] ?? Decode(0, 0, 9);
        }

        public static string CachedString1()
        {
            // Starts at 9 = 0 + 9, directly after entry 0. Its first byte sits at position 9,
            // which the static constructor masks with 9 ^ 170 = 163.
            return StringCache[1] ?? Decode(1, 9, 27);
        }

        public static string CachedString2()
        {
            // 36 = 9 + 27, and the chain continues like this through entry 418. An offset that is
            // wrong but still in range does not throw. It returns bytes that belong to a
            // neighbouring entry.
            return StringCache[2] ?? Decode(2, 36, 41);
        }

        public static string CachedString3()
        {
            return StringCache[3] ?? Decode(3, 77, 25);
        }

        public static string CachedString4()
        {
            return StringCache[4] ?? Decode(4, 102, 27);
        }

        public static string CachedString5()
        {
            return StringCache[5] ?? Decode(5, 129, 33);
        }

        public static string CachedString6()
        {
            return StringCache[6] ?? Decode(6, 162, 16);
        }

        public static string CachedString7()
        {
            return StringCache[7] ?? Decode(7, 178, 15);
        }

        public static string CachedString8()
        {
            return StringCache[8] ?? Decode(8, 193, 17);
        }

        public static string CachedString9()
        {
            return StringCache[9] ?? Decode(9, 210, 20);
        }

        public static string CachedString10()
        {
            return StringCache[10] ?? Decode(10, 230, 9);
        }

        public static string CachedString11()
        {
            return StringCache[11] ?? Decode(11, 239, 6);
        }

        public static string CachedString12()
        {
            return StringCache[12] ?? Decode(12, 245, 11);
        }

        public static string CachedString13()
        {
            return StringCache[13] ?? Decode(13, 256, 28);
        }

        public static string CachedString14()
        {
            return StringCache[14] ?? Decode(14, 284, 39);
        }

        public static string CachedString15()
        {
            // Two bytes at 323 and 324. They decode to one char if they form a single UTF-8
            // sequence, otherwise to two.
            return StringCache[15] ?? Decode(15, 323, 2);
        }

        public static string CachedString16()
        {
            // Ends at 325 + 36 = 361, which is where both entry 17 and entry 18 start.
            return StringCache[16] ?? Decode(16, 325, 36);
        }

        public static string CachedString17()
        {
            // Length 0, so GetString returns an empty string without reading any byte. That result
            // is non-null, so it is cached on the first call and Decode is never reached again for
            // this slot. Offset 361 is accepted with zero length because offset + length stays
            // within the array.
            return StringCache[17] ?? Decode(17, 361, 0);
        }

        public static string CachedString18()
        {
            // Shares offset 361 with entry 17 without overlapping it, since entry 17 takes no
            // bytes. 361 + 8 = 369 is where entry 19 starts.
            return StringCache[18] ?? Decode(18, 361, 8);
        }

        public static string CachedString19()
        {
            return StringCache[19] ?? Decode(19, 369, 13);
        }

        public static string CachedString20()
        {
            return StringCache[20] ?? Decode(20, 382, 11);
        }

        public static string CachedString21()
        {
            return StringCache[21] ?? Decode(21, 393, 27);
        }

        public static string CachedString22()
        {
            return StringCache[22] ?? Decode(22, 420, 23);
        }

        public static string CachedString23()
        {
            return StringCache[23] ?? Decode(23, 443, 25);
        }

        public static string CachedString24()
        {
            return StringCache[24] ?? Decode(24, 468, 20);
        }

        public static string CachedString25()
        {
            return StringCache[25] ?? Decode(25, 488, 19);
        }

        public static string CachedString26()
        {
            return StringCache[26] ?? Decode(26, 507, 27);
        }

        public static string CachedString27()
        {
            return StringCache[27] ?? Decode(27, 534, 27);
        }

        public static string CachedString28()
        {
            return StringCache[28] ?? Decode(28, 561, 24);
        }

        public static string CachedString29()
        {
            // Length 1. The 1-byte entries (29, 30, 37 to 40, 134, 167, 203, 257, 292, 293, 298,
            // 300, 301, 335, 360, 390, 398) each decode to exactly one char. A single byte below
            // 0x80 is one UTF-8 character. A byte at or above 0x80 cannot complete a sequence on
            // its own and becomes U+FFFD.
            return StringCache[29] ?? Decode(29, 585, 1);
        }

        public static string CachedString30()
        {
            // Starts at 586 = 585 + 1, right after entry 29's single byte.
            return StringCache[30] ?? Decode(30, 586, 1);
        }

        public static string CachedString31()
        {
            return StringCache[31] ?? Decode(31, 587, 5);
        }

        public static string CachedString32()
        {
            return StringCache[32] ?? Decode(32, 592, 2);
        }

        public static string CachedString33()
        {
            return StringCache[33] ?? Decode(33, 594, 24);
        }

        public static string CachedString34()
        {
            return StringCache[34] ?? Decode(34, 618, 23);
        }

        public static string CachedString35()
        {
            return StringCache[35] ?? Decode(35, 641, 12);
        }

        public static string CachedString36()
        {
            return StringCache[36] ?? Decode(36, 653, 11);
        }

        public static string CachedString37()
        {
            // Entries 37 to 40 are four consecutive 1-byte slices at 664, 665, 666 and 667. Entry
            // 41 picks up at 668.
            return StringCache[37] ?? Decode(37, 664, 1);
        }

        public static string CachedString38()
        {
            return StringCache[38] ?? Decode(38, 665, 1);
        }

        public static string CachedString39()
        {
            return StringCache[39] ?? Decode(39, 666, 1);
        }

        public static string CachedString40()
        {
            return StringCache[40] ?? Decode(40, 667, 1);
        }

        public static string CachedString41()
        {
            return StringCache[41] ?? Decode(41, 668, 7);
        }

        public static string CachedString42()
        {
            return StringCache[42] ?? Decode(42, 675, 5);
        }

        public static string CachedString43()
        {
            return StringCache[43] ?? Decode(43, 680, 9);
        }

        public static string CachedString44()
        {
            return StringCache[44] ?? Decode(44, 689, 11);
        }

        public static string CachedString45()
        {
            return StringCache[45] ?? Decode(45, 700, 11);
        }

        public static string CachedString46()
        {
            // Two bytes at 711, after entry 45's 11 bytes (700 + 11 = 711). Entry 47 starts at
            // 713.
            return StringCache[46] ?? Decode(46, 711, 2);
        }

        public static string CachedString47()
        {
            return StringCache[47] ?? Decode(47, 713, 6);
        }

        public static string CachedString48()
        {
            return StringCache[48] ?? Decode(48, 719, 22);
        }

        public static string CachedString49()
        {
            return StringCache[49] ?? Decode(49, 741, 19);
        }

        public static string CachedString50()
        {
            return StringCache[50] ?? Decode(50, 760, 17);
        }

        public static string CachedString51()
        {
            return StringCache[51] ?? Decode(51, 777, 27);
        }

        public static string CachedString52()
        {
            return StringCache[52] ?? Decode(52, 804, 12);
        }

        public static string CachedString53()
        {
            return StringCache[53] ?? Decode(53, 816, 12);
        }

        public static string CachedString54()
        {
            return StringCache[54] ?? Decode(54, 828, 10);
        }

        public static string CachedString55()
        {
            return StringCache[55] ?? Decode(55, 838, 6);
        }

        public static string CachedString56()
        {
            return StringCache[56] ?? Decode(56, 844, 19);
        }

        public static string CachedString57()
        {
            // Entries 57 to 59 and 62 to 67 take 3 bytes each, so their offsets step by 3: 863,
            // 866, 869, then 886 through 901.
            return StringCache[57] ?? Decode(57, 863, 3);
        }

        public static string CachedString58()
        {
            return StringCache[58] ?? Decode(58, 866, 3);
        }

        public static string CachedString59()
        {
            return StringCache[59] ?? Decode(59, 869, 3);
        }

        public static string CachedString60()
        {
            // Four bytes at 872 = 869 + 3. Entry 61 follows at 876.
            return StringCache[60] ?? Decode(60, 872, 4);
        }

        public static string CachedString61()
        {
            return StringCache[61] ?? Decode(61, 876, 10);
        }

        public static string CachedString62()
        {
            return StringCache[62] ?? Decode(62, 886, 3);
        }

        public static string CachedString63()
        {
            return StringCache[63] ?? Decode(63, 889, 3);
        }

        public static string CachedString64()
        {
            return StringCache[64] ?? Decode(64, 892, 3);
        }

        public static string CachedString65()
        {
            return StringCache[65] ?? Decode(65, 895, 3);
        }

        public static string CachedString66()
        {
            return StringCache[66] ?? Decode(66, 898, 3);
        }

        public static string CachedString67()
        {
            return StringCache[67] ?? Decode(67, 901, 3);
        }

        public static string CachedString68()
        {
            return StringCache[68] ?? Decode(68, 904, 7);
        }

        public static string CachedString69()
        {
            return StringCache[69] ?? Decode(69, 911, 7);
        }

        public static string CachedString70()
        {
            return StringCache[70] ?? Decode(70, 918, 8);
        }

        public static string CachedString71()
        {
            return StringCache[71] ?? Decode(71, 926, 7);
        }

        public static string CachedString72()
        {
            return StringCache[72] ?? Decode(72, 933, 3);
        }

        public static string CachedString73()
        {
            return StringCache[73] ?? Decode(73, 936, 3);
        }

        public static string CachedString74()
        {
            return StringCache[74] ?? Decode(74, 939, 2);
        }

        public static string CachedString75()
        {
            return StringCache[75] ?? Decode(75, 941, 3);
        }

        public static string CachedString76()
        {
            return StringCache[76] ?? Decode(76, 944, 3);
        }

        public static string CachedString77()
        {
            return StringCache[77] ?? Decode(77, 947, 3);
        }

        public static string CachedString78()
        {
            return StringCache[78] ?? Decode(78, 950, 3);
        }

        public static string CachedString79()
        {
            return StringCache[79] ?? Decode(79, 953, 3);
        }

        public static string CachedString80()
        {
            return StringCache[80] ?? Decode(80, 956, 3);
        }

        public static string CachedString81()
        {
            return StringCache[81] ?? Decode(81, 959, 3);
        }

        public static string CachedString82()
        {
            return StringCache[82] ?? Decode(82, 962, 3);
        }

        public static string CachedString83()
        {
            return StringCache[83] ?? Decode(83, 965, 4);
        }

        public static string CachedString84()
        {
            return StringCache[84] ?? Decode(84, 969, 2);
        }

        public static string CachedString85()
        {
            return StringCache[85] ?? Decode(85, 971, 3);
        }

        public static string CachedString86()
        {
            return StringCache[86] ?? Decode(86, 974, 3);
        }

        public static string CachedString87()
        {
            return StringCache[87] ?? Decode(87, 977, 3);
        }

        public static string CachedString88()
        {
            return StringCache[88] ?? Decode(88, 980, 3);
        }

        public static string CachedString89()
        {
            return StringCache[89] ?? Decode(89, 983, 3);
        }

        public static string CachedString90()
        {
            return StringCache[90] ?? Decode(90, 986, 3);
        }

        public static string CachedString91()
        {
            return StringCache[91] ?? Decode(91, 989, 3);
        }

        public static string CachedString92()
        {
            // Four bytes at 992. 992 = 3 × 256 + 224, so its first byte was masked with 224 ^ 170
            // = 74.
            return StringCache[92] ?? Decode(92, 992, 4);
        }

        public static string CachedString93()
        {
            return StringCache[93] ?? Decode(93, 996, 10);
        }

        public static string CachedString94()
        {
            return StringCache[94] ?? Decode(94, 1006, 3);
        }

        public static string CachedString95()
        {
            return StringCache[95] ?? Decode(95, 1009, 3);
        }

        public static string CachedString96()
        {
            return StringCache[96] ?? Decode(96, 1012, 3);
        }

        public static string CachedString97()
        {
            return StringCache[97] ?? Decode(97, 1015, 3);
        }

        public static string CachedString98()
        {
            return StringCache[98] ?? Decode(98, 1018, 3);
        }

        public static string CachedString99()
        {
            // Three bytes at 1021, 1022 and 1023. These are the last positions before the mask
            // cycle restarts at 1024.
            return StringCache[99] ?? Decode(99, 1021, 3);
        }

        public static string CachedString100()
        {
            // 1024 = 4 × 256, so this entry's first byte gets mask 0 ^ 170 = 170, the same as
            // position 0. The byte cast keeps only the low 8 bits of i, so masks repeat every 256
            // positions.
            return StringCache[100] ?? Decode(100, 1024, 3);
        }

        public static string CachedString101()
        {
            return StringCache[101] ?? Decode(101, 1027, 3);
        }

        public static string CachedString102()
        {
            return StringCache[102] ?? Decode(102, 1030, 3);
        }

        public static string CachedString103()
        {
            // Two bytes between runs of 3-byte entries: 1030 + 3 = 1033, and entry 104 starts at
            // 1033 + 2 = 1035.
            return StringCache[103] ?? Decode(103, 1033, 2);
        }

        public static string CachedString104()
        {
            return StringCache[104] ?? Decode(104, 1035, 3);
        }

        public static string CachedString105()
        {
            return StringCache[105] ?? Decode(105, 1038, 3);
        }

        public static string CachedString106()
        {
            return StringCache[106] ?? Decode(106, 1041, 3);
        }

        public static string CachedString107()
        {
            return StringCache[107] ?? Decode(107, 1044, 3);
        }

        public static string CachedString108()
        {
            return StringCache[108] ?? Decode(108, 1047, 3);
        }

        public static string CachedString109()
        {
            return StringCache[109] ?? Decode(109, 1050, 3);
        }

        public static string CachedString110()
        {
            return StringCache[110] ?? Decode(110, 1053, 3);
        }

        public static string CachedString111()
        {
            return StringCache[111] ?? Decode(111, 1056, 3);
        }

        public static string CachedString112()
        {
            // 51 bytes, 1059 through 1109, and entry 113 starts at 1110. 1059 = 4 × 256 + 35, so
            // the first byte's mask is 35 ^ 170 = 137.
            return StringCache[112] ?? Decode(112, 1059, 51);
        }

        public static string CachedString113()
        {
            return StringCache[113] ?? Decode(113, 1110, 48);
        }

        public static string CachedString114()
        {
            return StringCache[114] ?? Decode(114, 1158, 8);
        }

        public static string CachedString115()
        {
            return StringCache[115] ?? Decode(115, 1166, 9);
        }

        public static string CachedString116()
        {
            return StringCache[116] ?? Decode(116, 1175, 17);
        }

        public static string CachedString117()
        {
            return StringCache[117] ?? Decode(117, 1192, 13);
        }

        public static string CachedString118()
        {
            return StringCache[118] ?? Decode(118, 1205, 11);
        }

        public static string CachedString119()
        {
            return StringCache[119] ?? Decode(119, 1216, 30);
        }

        public static string CachedString120()
        {
            return StringCache[120] ?? Decode(120, 1246, 29);
        }

        public static string CachedString121()
        {
            return StringCache[121] ?? Decode(121, 1275, 26);
        }

        public static string CachedString122()
        {
            return StringCache[122] ?? Decode(122, 1301, 2);
        }

        public static string CachedString123()
        {
            return StringCache[123] ?? Decode(123, 1303, 21);
        }

        public static string CachedString124()
        {
            return StringCache[124] ?? Decode(124, 1324, 19);
        }

        public static string CachedString125()
        {
            return StringCache[125] ?? Decode(125, 1343, 6);
        }

        public static string CachedString126()
        {
            return StringCache[126] ?? Decode(126, 1349, 8);
        }

        public static string CachedString127()
        {
            return StringCache[127] ?? Decode(127, 1357, 17);
        }

        public static string CachedString128()
        {
            return StringCache[128] ?? Decode(128, 1374, 31);
        }

        public static string CachedString129()
        {
            return StringCache[129] ?? Decode(129, 1405, 28);
        }

        public static string CachedString130()
        {
            return StringCache[130] ?? Decode(130, 1433, 18);
        }

        public static string CachedString131()
        {
            return StringCache[131] ?? Decode(131, 1451, 20);
        }

        public static string CachedString132()
        {
            return StringCache[132] ?? Decode(132, 1471, 20);
        }

        public static string CachedString133()
        {
            return StringCache[133] ?? Decode(133, 1491, 10);
        }

        public static string CachedString134()
        {
            return StringCache[134] ?? Decode(134, 1501, 1);
        }

        public static string CachedString135()
        {
            return StringCache[135] ?? Decode(135, 1502, 15);
        }

        public static string CachedString136()
        {
            return StringCache[136] ?? Decode(136, 1517, 6);
        }

        public static string CachedString137()
        {
            return StringCache[137] ?? Decode(137, 1523, 6);
        }

        public static string CachedString138()
        {
            return StringCache[138] ?? Decode(138, 1529, 19);
        }

        public static string CachedString139()
        {
            return StringCache[139] ?? Decode(139, 1548, 28);
        }

        public static string CachedString140()
        {
            return StringCache[140] ?? Decode(140, 1576, 25);
        }

        public static string CachedString141()
        {
            return StringCache[141] ?? Decode(141, 1601, 12);
        }

        public static string CachedString142()
        {
            return StringCache[142] ?? Decode(142, 1613, 7);
        }

        public static string CachedString143()
        {
            return StringCache[143] ?? Decode(143, 1620, 17);
        }

        public static string CachedString144()
        {
            return StringCache[144] ?? Decode(144, 1637, 11);
        }

        public static string CachedString145()
        {
            return StringCache[145] ?? Decode(145, 1648, 16);
        }

        public static string CachedString146()
        {
            return StringCache[146] ?? Decode(146, 1664, 20);
        }

        public static string CachedString147()
        {
            return StringCache[147] ?? Decode(147, 1684, 21);
        }

        public static string CachedString148()
        {
            return StringCache[148] ?? Decode(148, 1705, 30);
        }

        public static string CachedString149()
        {
            // 77 bytes from 1735. 1735 + 77 = 1812 is entry 150's offset.
            return StringCache[149] ?? Decode(149, 1735, 77);
        }

        public static string CachedString150()
        {
            return StringCache[150] ?? Decode(150, 1812, 11);
        }

        public static string CachedString151()
        {
            return StringCache[151] ?? Decode(151, 1823, 22);
        }

        public static string CachedString152()
        {
            return StringCache[152] ?? Decode(152, 1845, 62);
        }

        public static string CachedString153()
        {
            return StringCache[153] ?? Decode(153, 1907, 33);
        }

        public static string CachedString154()
        {
            return StringCache[154] ?? Decode(154, 1940, 19);
        }

        public static string CachedString155()
        {
            return StringCache[155] ?? Decode(155, 1959, 24);
        }

        public static string CachedString156()
        {
            return StringCache[156] ?? Decode(156, 1983, 3);
        }

        public static string CachedString157()
        {
            return StringCache[157] ?? Decode(157, 1986, 15);
        }

        public static string CachedString158()
        {
            return StringCache[158] ?? Decode(158, 2001, 19);
        }

        public static string CachedString159()
        {
            return StringCache[159] ?? Decode(159, 2020, 25);
        }

        public static string CachedString160()
        {
            return StringCache[160] ?? Decode(160, 2045, 6);
        }

        public static string CachedString161()
        {
            return StringCache[161] ?? Decode(161, 2051, 14);
        }

        public static string CachedString162()
        {
            return StringCache[162] ?? Decode(162, 2065, 19);
        }

        public static string CachedString163()
        {
            return StringCache[163] ?? Decode(163, 2084, 8);
        }

        public static string CachedString164()
        {
            return StringCache[164] ?? Decode(164, 2092, 10);
        }

        public static string CachedString165()
        {
            return StringCache[165] ?? Decode(165, 2102, 9);
        }

        public static string CachedString166()
        {
            return StringCache[166] ?? Decode(166, 2111, 4);
        }

        public static string CachedString167()
        {
            return StringCache[167] ?? Decode(167, 2115, 1);
        }

        public static string CachedString168()
        {
            return StringCache[168] ?? Decode(168, 2116, 36);
        }

        public static string CachedString169()
        {
            return StringCache[169] ?? Decode(169, 2152, 32);
        }

        public static string CachedString170()
        {
            return StringCache[170] ?? Decode(170, 2184, 4);
        }

        public static string CachedString171()
        {
            return StringCache[171] ?? Decode(171, 2188, 5);
        }

        public static string CachedString172()
        {
            return StringCache[172] ?? Decode(172, 2193, 30);
        }

        public static string CachedString173()
        {
            return StringCache[173] ?? Decode(173, 2223, 25);
        }

        public static string CachedString174()
        {
            return StringCache[174] ?? Decode(174, 2248, 32);
        }

        public static string CachedString175()
        {
            return StringCache[175] ?? Decode(175, 2280, 45);
        }

        public static string CachedString176()
        {
            return StringCache[176] ?? Decode(176, 2325, 34);
        }

        public static string CachedString177()
        {
            return StringCache[177] ?? Decode(177, 2359, 18);
        }

        public static string CachedString178()
        {
            return StringCache[178] ?? Decode(178, 2377, 32);
        }

        public static string CachedString179()
        {
            return StringCache[179] ?? Decode(179, 2409, 7);
        }

        public static string CachedString180()
        {
            return StringCache[180] ?? Decode(180, 2416, 13);
        }

        public static string CachedString181()
        {
            return StringCache[181] ?? Decode(181, 2429, 9);
        }

        public static string CachedString182()
        {
            return StringCache[182] ?? Decode(182, 2438, 7);
        }

        public static string CachedString183()
        {
            return StringCache[183] ?? Decode(183, 2445, 7);
        }

        public static string CachedString184()
        {
            return StringCache[184] ?? Decode(184, 2452, 7);
        }

        public static string CachedString185()
        {
            return StringCache[185] ?? Decode(185, 2459, 11);
        }

        public static string CachedString186()
        {
            return StringCache[186] ?? Decode(186, 2470, 5);
        }

        public static string CachedString187()
        {
            return StringCache[187] ?? Decode(187, 2475, 14);
        }

        public static string CachedString188()
        {
            return StringCache[188] ?? Decode(188, 2489, 10);
        }

        public static string CachedString189()
        {
            return StringCache[189] ?? Decode(189, 2499, 14);
        }

        public static string CachedString190()
        {
            return StringCache[190] ?? Decode(190, 2513, 19);
        }

        public static string CachedString191()
        {
            return StringCache[191] ?? Decode(191, 2532, 22);
        }

        public static string CachedString192()
        {
            return StringCache[192] ?? Decode(192, 2554, 24);
        }

        public static string CachedString193()
        {
            return StringCache[193] ?? Decode(193, 2578, 4);
        }

        public static string CachedString194()
        {
            return StringCache[194] ?? Decode(194, 2582, 8);
        }

        public static string CachedString195()
        {
            return StringCache[195] ?? Decode(195, 2590, 20);
        }

        public static string CachedString196()
        {
            return StringCache[196] ?? Decode(196, 2610, 7);
        }

        public static string CachedString197()
        {
            return StringCache[197] ?? Decode(197, 2617, 20);
        }

        public static string CachedString198()
        {
            return StringCache[198] ?? Decode(198, 2637, 12);
        }

        public static string CachedString199()
        {
            return StringCache[199] ?? Decode(199, 2649, 16);
        }

        public static string CachedString200()
        {
            return StringCache[200] ?? Decode(200, 2665, 12);
        }

        public static string CachedString201()
        {
            return StringCache[201] ?? Decode(201, 2677, 19);
        }

        public static string CachedString202()
        {
            return StringCache[202] ?? Decode(202, 2696, 11);
        }

        public static string CachedString203()
        {
            return StringCache[203] ?? Decode(203, 2707, 1);
        }

        public static string CachedString204()
        {
            return StringCache[204] ?? Decode(204, 2708, 15);
        }

        public static string CachedString205()
        {
            return StringCache[205] ?? Decode(205, 2723, 19);
        }

        public static string CachedString206()
        {
            return StringCache[206] ?? Decode(206, 2742, 8);
        }

        public static string CachedString207()
        {
            return StringCache[207] ?? Decode(207, 2750, 42);
        }

        public static string CachedString208()
        {
            return StringCache[208] ?? Decode(208, 2792, 62);
        }

        public static string CachedString209()
        {
            return StringCache[209] ?? Decode(209, 2854, 10);
        }

        public static string CachedString210()
        {
            return StringCache[210] ?? Decode(210, 2864, 29);
        }

        public static string CachedString211()
        {
            return StringCache[211] ?? Decode(211, 2893, 34);
        }

        public static string CachedString212()
        {
            return StringCache[212] ?? Decode(212, 2927, 24);
        }

        public static string CachedString213()
        {
            return StringCache[213] ?? Decode(213, 2951, 19);
        }

        public static string CachedString214()
        {
            return StringCache[214] ?? Decode(214, 2970, 18);
        }

        public static string CachedString215()
        {
            return StringCache[215] ?? Decode(215, 2988, 31);
        }

        public static string CachedString216()
        {
            return StringCache[216] ?? Decode(216, 3019, 28);
        }

        public static string CachedString217()
        {
            return StringCache[217] ?? Decode(217, 3047, 14);
        }

        public static string CachedString218()
        {
            return StringCache[218] ?? Decode(218, 3061, 16);
        }

        public static string CachedString219()
        {
            return StringCache[219] ?? Decode(219, 3077, 19);
        }

        public static string CachedString220()
        {
            return StringCache[220] ?? Decode(220, 3096, 14);
        }

        public static string CachedString221()
        {
            return StringCache[221] ?? Decode(221, 3110, 19);
        }

        public static string CachedString222()
        {
            return StringCache[222] ?? Decode(222, 3129, 14);
        }

        public static string CachedString223()
        {
            return StringCache[223] ?? Decode(223, 3143, 7);
        }

        public static string CachedString224()
        {
            return StringCache[224] ?? Decode(224, 3150, 30);
        }

        public static string CachedString225()
        {
            return StringCache[225] ?? Decode(225, 3180, 10);
        }

        public static string CachedString226()
        {
            return StringCache[226] ?? Decode(226, 3190, 8);
        }

        public static string CachedString227()
        {
            return StringCache[227] ?? Decode(227, 3198, 16);
        }

        public static string CachedString228()
        {
            return StringCache[228] ?? Decode(228, 3214, 12);
        }

        public static string CachedString229()
        {
            return StringCache[229] ?? Decode(229, 3226, 19);
        }

        public static string CachedString230()
        {
            return StringCache[230] ?? Decode(230, 3245, 8);
        }

        public static string CachedString231()
        {
            return StringCache[231] ?? Decode(231, 3253, 22);
        }

        public static string CachedString232()
        {
            return StringCache[232] ?? Decode(232, 3275, 8);
        }

        public static string CachedString233()
        {
            return StringCache[233] ?? Decode(233, 3283, 35);
        }

        public static string CachedString234()
        {
            return StringCache[234] ?? Decode(234, 3318, 32);
        }

        public static string CachedString235()
        {
            return StringCache[235] ?? Decode(235, 3350, 16);
        }

        public static string CachedString236()
        {
            return StringCache[236] ?? Decode(236, 3366, 23);
        }

        public static string CachedString237()
        {
            return StringCache[237] ?? Decode(237, 3389, 5);
        }

        public static string CachedString238()
        {
            return StringCache[238] ?? Decode(238, 3394, 6);
        }

        public static string CachedString239()
        {
            return StringCache[239] ?? Decode(239, 3400, 5);
        }

        public static string CachedString240()
        {
            return StringCache[240] ?? Decode(240, 3405, 5);
        }

        public static string CachedString241()
        {
            return StringCache[241] ?? Decode(241, 3410, 8);
        }

        public static string CachedString242()
        {
            return StringCache[242] ?? Decode(242, 3418, 12);
        }

        public static string CachedString243()
        {
            return StringCache[243] ?? Decode(243, 3430, 5);
        }

        public static string CachedString244()
        {
            return StringCache[244] ?? Decode(244, 3435, 9);
        }

        public static string CachedString245()
        {
            return StringCache[245] ?? Decode(245, 3444, 11);
        }

        public static string CachedString246()
        {
            return StringCache[246] ?? Decode(246, 3455, 15);
        }

        public static string CachedString247()
        {
            return StringCache[247] ?? Decode(247, 3470, 20);
        }

        public static string CachedString248()
        {
            return StringCache[248] ?? Decode(248, 3490, 21);
        }

        public static string CachedString249()
        {
            return StringCache[249] ?? Decode(249, 3511, 27);
        }

        public static string CachedString250()
        {
            return StringCache[250] ?? Decode(250, 3538, 16);
        }

        public static string CachedString251()
        {
            return StringCache[251] ?? Decode(251, 3554, 18);
        }

        public static string CachedString252()
        {
            return StringCache[252] ?? Decode(252, 3572, 24);
        }

        public static string CachedString253()
        {
            return StringCache[253] ?? Decode(253, 3596, 19);
        }

        public static string CachedString254()
        {
            return StringCache[254] ?? Decode(254, 3615, 8);
        }

        public static string CachedString255()
        {
            return StringCache[255] ?? Decode(255, 3623, 14);
        }

        public static string CachedString256()
        {
            return StringCache[256] ?? Decode(256, 3637, 5);
        }

        public static string CachedString257()
        {
            return StringCache[257] ?? Decode(257, 3642, 1);
        }

        public static string CachedString258()
        {
            return StringCache[258] ?? Decode(258, 3643, 12);
        }

        public static string CachedString259()
        {
            return StringCache[259] ?? Decode(259, 3655, 39);
        }

        public static string CachedString260()
        {
            return StringCache[260] ?? Decode(260, 3694, 35);
        }

        public static string CachedString261()
        {
            // 104 bytes, 3729 through 3832. 3729 = 14 × 256 + 145, so the first mask is 145 ^ 170
            // = 59.
            return StringCache[261] ?? Decode(261, 3729, 104);
        }

        public static string CachedString262()
        {
            return StringCache[262] ?? Decode(262, 3833, 39);
        }

        public static string CachedString263()
        {
            // The longest slice in the table at 108 bytes. 3872 + 108 = 3980, which is entry 264's
            // offset.
            return StringCache[263] ?? Decode(263, 3872, 108);
        }

        public static string CachedString264()
        {
            return StringCache[264] ?? Decode(264, 3980, 11);
        }

        public static string CachedString265()
        {
            return StringCache[265] ?? Decode(265, 3991, 16);
        }

        public static string CachedString266()
        {
            // Entries 266 to 270 alternate long and short slices. 4007 + 85 = 4092, 4092 + 15 =
            // 4107, 4107 + 84 = 4191, and 4191 + 15 = 4206.
            return StringCache[266] ?? Decode(266, 4007, 85);
        }

        public static string CachedString267()
        {
            return StringCache[267] ?? Decode(267, 4092, 15);
        }

        public static string CachedString268()
        {
            return StringCache[268] ?? Decode(268, 4107, 84);
        }

        public static string CachedString269()
        {
            return StringCache[269] ?? Decode(269, 4191, 15);
        }

        public static string CachedString270()
        {
            return StringCache[270] ?? Decode(270, 4206, 84);
        }

        public static string CachedString271()
        {
            return StringCache[271] ?? Decode(271, 4290, 28);
        }

        public static string CachedString272()
        {
            return StringCache[272] ?? Decode(272, 4318, 26);
        }

        public static string CachedString273()
        {
            return StringCache[273] ?? Decode(273, 4344, 32);
        }

        public static string CachedString274()
        {
            return StringCache[274] ?? Decode(274, 4376, 54);
        }

        public static string CachedString275()
        {
            return StringCache[275] ?? Decode(275, 4430, 2);
        }

        public static string CachedString276()
        {
            return StringCache[276] ?? Decode(276, 4432, 37);
        }

        public static string CachedString277()
        {
            return StringCache[277] ?? Decode(277, 4469, 7);
        }

        public static string CachedString278()
        {
            return StringCache[278] ?? Decode(278, 4476, 8);
        }

        public static string CachedString279()
        {
            return StringCache[279] ?? Decode(279, 4484, 2);
        }

        public static string CachedString280()
        {
            return StringCache[280] ?? Decode(280, 4486, 16);
        }

        public static string CachedString281()
        {
            return StringCache[281] ?? Decode(281, 4502, 9);
        }

        public static string CachedString282()
        {
            return StringCache[282] ?? Decode(282, 4511, 2);
        }

        public static string CachedString283()
        {
            // Same length as entry 284, 52 bytes. Entry 284 starts at 4513 + 52 = 4565.
            return StringCache[283] ?? Decode(283, 4513, 52);
        }

        public static string CachedString284()
        {
            return StringCache[284] ?? Decode(284, 4565, 52);
        }

        public static string CachedString285()
        {
            return StringCache[285] ?? Decode(285, 4617, 24);
        }

        public static string CachedString286()
        {
            return StringCache[286] ?? Decode(286, 4641, 16);
        }

        public static string CachedString287()
        {
            return StringCache[287] ?? Decode(287, 4657, 36);
        }

        public static string CachedString288()
        {
            return StringCache[288] ?? Decode(288, 4693, 4);
        }

        public static string CachedString289()
        {
            return StringCache[289] ?? Decode(289, 4697, 41);
        }

        public static string CachedString290()
        {
            return StringCache[290] ?? Decode(290, 4738, 67);
        }

        public static string CachedString291()
        {
            return StringCache[291] ?? Decode(291, 4805, 21);
        }

        public static string CachedString292()
        {
            return StringCache[292] ?? Decode(292, 4826, 1);
        }

        public static string CachedString293()
        {
            return StringCache[293] ?? Decode(293, 4827, 1);
        }

        public static string CachedString294()
        {
            return StringCache[294] ?? Decode(294, 4828, 40);
        }

        public static string CachedString295()
        {
            return StringCache[295] ?? Decode(295, 4868, 49);
        }

        public static string CachedString296()
        {
            return StringCache[296] ?? Decode(296, 4917, 45);
        }

        public static string CachedString297()
        {
            return StringCache[297] ?? Decode(297, 4962, 43);
        }

        public static string CachedString298()
        {
            return StringCache[298] ?? Decode(298, 5005, 1);
        }

        public static string CachedString299()
        {
            return StringCache[299] ?? Decode(299, 5006, 26);
        }

        public static string CachedString300()
        {
            return StringCache[300] ?? Decode(300, 5032, 1);
        }

        public static string CachedString301()
        {
            return StringCache[301] ?? Decode(301, 5033, 1);
        }

        public static string CachedString302()
        {
            return StringCache[302] ?? Decode(302, 5034, 80);
        }

        public static string CachedString303()
        {
            return StringCache[303] ?? Decode(303, 5114, 30);
        }

        public static string CachedString304()
        {
            return StringCache[304] ?? Decode(304, 5144, 2);
        }

        public static string CachedString305()
        {
            return StringCache[305] ?? Decode(305, 5146, 4);
        }

        public static string CachedString306()
        {
            return StringCache[306] ?? Decode(306, 5150, 48);
        }

        public static string CachedString307()
        {
            return StringCache[307] ?? Decode(307, 5198, 41);
        }

        public static string CachedString308()
        {
            return StringCache[308] ?? Decode(308, 5239, 38);
        }

        public static string CachedString309()
        {
            return StringCache[309] ?? Decode(309, 5277, 35);
        }

        public static string CachedString310()
        {
            return StringCache[310] ?? Decode(310, 5312, 33);
        }

        public static string CachedString311()
        {
            return StringCache[311] ?? Decode(311, 5345, 41);
        }

        public static string CachedString312()
        {
            return StringCache[312] ?? Decode(312, 5386, 39);
        }

        public static string CachedString313()
        {
            return StringCache[313] ?? Decode(313, 5425, 13);
        }

        public static string CachedString314()
        {
            return StringCache[314] ?? Decode(314, 5438, 14);
        }

        public static string CachedString315()
        {
            return StringCache[315] ?? Decode(315, 5452, 21);
        }

        public static string CachedString316()
        {
            return StringCache[316] ?? Decode(316, 5473, 22);
        }

        public static string CachedString317()
        {
            return StringCache[317] ?? Decode(317, 5495, 27);
        }

        public static string CachedString318()
        {
            return StringCache[318] ?? Decode(318, 5522, 41);
        }

        public static string CachedString319()
        {
            return StringCache[319] ?? Decode(319, 5563, 42);
        }

        public static string CachedString320()
        {
            return StringCache[320] ?? Decode(320, 5605, 39);
        }

        public static string CachedString321()
        {
            return StringCache[321] ?? Decode(321, 5644, 40);
        }

        public static string CachedString322()
        {
            return StringCache[322] ?? Decode(322, 5684, 40);
        }

        public static string CachedString323()
        {
            return StringCache[323] ?? Decode(323, 5724, 41);
        }

        public static string CachedString324()
        {
            return StringCache[324] ?? Decode(324, 5765, 51);
        }

        public static string CachedString325()
        {
            return StringCache[325] ?? Decode(325, 5816, 52);
        }

        public static string CachedString326()
        {
            return StringCache[326] ?? Decode(326, 5868, 26);
        }

        public static string CachedString327()
        {
            return StringCache[327] ?? Decode(327, 5894, 23);
        }

        public static string CachedString328()
        {
            return StringCache[328] ?? Decode(328, 5917, 30);
        }

        public static string CachedString329()
        {
            return StringCache[329] ?? Decode(329, 5947, 32);
        }

        public static string CachedString330()
        {
            return StringCache[330] ?? Decode(330, 5979, 24);
        }

        public static string CachedString331()
        {
            return StringCache[331] ?? Decode(331, 6003, 23);
        }

        public static string CachedString332()
        {
            return StringCache[332] ?? Decode(332, 6026, 22);
        }

        public static string CachedString333()
        {
            return StringCache[333] ?? Decode(333, 6048, 27);
        }

        public static string CachedString334()
        {
            return StringCache[334] ?? Decode(334, 6075, 9);
        }

        public static string CachedString335()
        {
            return StringCache[335] ?? Decode(335, 6084, 1);
        }

        public static string CachedString336()
        {
            return StringCache[336] ?? Decode(336, 6085, 21);
        }

        public static string CachedString337()
        {
            return StringCache[337] ?? Decode(337, 6106, 48);
        }

        public static string CachedString338()
        {
            return StringCache[338] ?? Decode(338, 6154, 28);
        }

        public static string CachedString339()
        {
            return StringCache[339] ?? Decode(339, 6182, 25);
        }

        public static string CachedString340()
        {
            return StringCache[340] ?? Decode(340, 6207, 37);
        }

        public static string CachedString341()
        {
            return StringCache[341] ?? Decode(341, 6244, 31);
        }

        public static string CachedString342()
        {
            return StringCache[342] ?? Decode(342, 6275, 52);
        }

        public static string CachedString343()
        {
            return StringCache[343] ?? Decode(343, 6327, 35);
        }

        public static string CachedString344()
        {
            return StringCache[344] ?? Decode(344, 6362, 15);
        }

        public static string CachedString345()
        {
            return StringCache[345] ?? Decode(345, 6377, 47);
        }

        public static string CachedString346()
        {
            return StringCache[346] ?? Decode(346, 6424, 32);
        }

        public static string CachedString347()
        {
            return StringCache[347] ?? Decode(347, 6456, 19);
        }

        public static string CachedString348()
        {
            return StringCache[348] ?? Decode(348, 6475, 32);
        }

        public static string CachedString349()
        {
            return StringCache[349] ?? Decode(349, 6507, 37);
        }

        public static string CachedString350()
        {
            return StringCache[350] ?? Decode(350, 6544, 24);
        }

        public static string CachedString351()
        {
            return StringCache[351] ?? Decode(351, 6568, 16);
        }

        public static string CachedString352()
        {
            return StringCache[352] ?? Decode(352, 6584, 38);
        }

        public static string CachedString353()
        {
            return StringCache[353] ?? Decode(353, 6622, 58);
        }

        public static string CachedString354()
        {
            return StringCache[354] ?? Decode(354, 6680, 11);
        }

        public static string CachedString355()
        {
            return StringCache[355] ?? Decode(355, 6691, 16);
        }

        public static string CachedString356()
        {
            return StringCache[356] ?? Decode(356, 6707, 18);
        }

        public static string CachedString357()
        {
            return StringCache[357] ?? Decode(357, 6725, 3);
        }

        public static string CachedString358()
        {
            return StringCache[358] ?? Decode(358, 6728, 17);
        }

        public static string CachedString359()
        {
            return StringCache[359] ?? Decode(359, 6745, 11);
        }

        public static string CachedString360()
        {
            return StringCache[360] ?? Decode(360, 6756, 1);
        }

        public static string CachedString361()
        {
            return StringCache[361] ?? Decode(361, 6757, 2);
        }

        public static string CachedString362()
        {
            return StringCache[362] ?? Decode(362, 6759, 23);
        }

        public static string CachedString363()
        {
            return StringCache[363] ?? Decode(363, 6782, 7);
        }

        public static string CachedString364()
        {
            return StringCache[364] ?? Decode(364, 6789, 18);
        }

        public static string CachedString365()
        {
            return StringCache[365] ?? Decode(365, 6807, 7);
        }

        public static string CachedString366()
        {
            return StringCache[366] ?? Decode(366, 6814, 30);
        }

        public static string CachedString367()
        {
            return StringCache[367] ?? Decode(367, 6844, 35);
        }

        public static string CachedString368()
        {
            return StringCache[368] ?? Decode(368, 6879, 16);
        }

        public static string CachedString369()
        {
            return StringCache[369] ?? Decode(369, 6895, 37);
        }

        public static string CachedString370()
        {
            return StringCache[370] ?? Decode(370, 6932, 13);
        }

        public static string CachedString371()
        {
            return StringCache[371] ?? Decode(371, 6945, 30);
        }

        public static string CachedString372()
        {
            return StringCache[372] ?? Decode(372, 6975, 36);
        }

        public static string CachedString373()
        {
            return StringCache[373] ?? Decode(373, 7011, 37);
        }

        public static string CachedString374()
        {
            return StringCache[374] ?? Decode(374, 7048, 5);
        }

        public static string CachedString375()
        {
            return StringCache[375] ?? Decode(375, 7053, 7);
        }

        public static string CachedString376()
        {
            return StringCache[376] ?? Decode(376, 7060, 11);
        }

        public static string CachedString377()
        {
            return StringCache[377] ?? Decode(377, 7071, 15);
        }

        public static string CachedString378()
        {
            return StringCache[378] ?? Decode(378, 7086, 25);
        }

        public static string CachedString379()
        {
            return StringCache[379] ?? Decode(379, 7111, 13);
        }

        public static string CachedString380()
        {
            return StringCache[380] ?? Decode(380, 7124, 5);
        }

        public static string CachedString381()
        {
            return StringCache[381] ?? Decode(381, 7129, 19);
        }

        public static string CachedString382()
        {
            return StringCache[382] ?? Decode(382, 7148, 18);
        }

        public static string CachedString383()
        {
            return StringCache[383] ?? Decode(383, 7166, 17);
        }

        public static string CachedString384()
        {
            return StringCache[384] ?? Decode(384, 7183, 9);
        }

        public static string CachedString385()
        {
            return StringCache[385] ?? Decode(385, 7192, 14);
        }

        public static string CachedString386()
        {
            return StringCache[386] ?? Decode(386, 7206, 26);
        }

        public static string CachedString387()
        {
            return StringCache[387] ?? Decode(387, 7232, 27);
        }

        public static string CachedString388()
        {
            return StringCache[388] ?? Decode(388, 7259, 11);
        }

        public static string CachedString389()
        {
            return StringCache[389] ?? Decode(389, 7270, 38);
        }

        public static string CachedString390()
        {
            return StringCache[390] ?? Decode(390, 7308, 1);
        }

        public static string CachedString391()
        {
            return StringCache[391] ?? Decode(391, 7309, 24);
        }

        public static string CachedString392()
        {
            return StringCache[392] ?? Decode(392, 7333, 16);
        }

        public static string CachedString393()
        {
            return StringCache[393] ?? Decode(393, 7349, 15);
        }

        public static string CachedString394()
        {
            return StringCache[394] ?? Decode(394, 7364, 36);
        }

        public static string CachedString395()
        {
            return StringCache[395] ?? Decode(395, 7400, 9);
        }

        public static string CachedString396()
        {
            return StringCache[396] ?? Decode(396, 7409, 48);
        }

        public static string CachedString397()
        {
            return StringCache[397] ?? Decode(397, 7457, 44);
        }

        public static string CachedString398()
        {
            return StringCache[398] ?? Decode(398, 7501, 1);
        }

        public static string CachedString399()
        {
            return StringCache[399] ?? Decode(399, 7502, 66);
        }

        public static string CachedString400()
        {
            return StringCache[400] ?? Decode(400, 7568, 13);
        }

        public static string CachedString401()
        {
            return StringCache[401] ?? Decode(401, 7581, 62);
        }

        public static string CachedString402()
        {
            // Entries 402 and 403 take 4 bytes each, at 7643 and 7647. The long run from entry 404
            // starts at 7651.
            return StringCache[402] ?? Decode(402, 7643, 4);
        }

        public static string CachedString403()
        {
            return StringCache[403] ?? Decode(403, 7647, 4);
        }

        public static string CachedString404()
        {
            return StringCache[404] ?? Decode(404, 7651, 83);
        }

        public static string CachedString405()
        {
            return StringCache[405] ?? Decode(405, 7734, 80);
        }

        public static string CachedString406()
        {
            return StringCache[406] ?? Decode(406, 7814, 76);
        }

        public static string CachedString407()
        {
            return StringCache[407] ?? Decode(407, 7890, 70);
        }

        public static string CachedString408()
        {
            return StringCache[408] ?? Decode(408, 7960, 70);
        }

        public static string CachedString409()
        {
            return StringCache[409] ?? Decode(409, 8030, 67);
        }

        public static string CachedString410()
        {
            // 104 bytes, the same length as entry 261. 8097 + 104 = 8201 is entry 411's offset.
            return StringCache[410] ?? Decode(410, 8097, 104);
        }

        public static string CachedString411()
        {
            return StringCache[411] ?? Decode(411, 8201, 97);
        }

        public static string CachedString412()
        {
            return StringCache[412] ?? Decode(412, 8298, 81);
        }

        public static string CachedString413()
        {
            return StringCache[413] ?? Decode(413, 8379, 78);
        }

        public static string CachedString414()
        {
            return StringCache[414] ?? Decode(414, 8457, 36);
        }

        public static string CachedString415()
        {
            return StringCache[415] ?? Decode(415, 8493, 46);
        }

        public static string CachedString416()
        {
            return StringCache[416] ?? Decode(416, 8539, 15);
        }

        public static string CachedString417()
        {
            return StringCache[417] ?? Decode(417, 8554, 22);
        }

        public static string CachedString418()
        {
            // Last entry. 8576 + 8 = 8584, so the table must hold at least 8584 bytes; a shorter
            // array makes GetString throw here. 8576 = 33 × 256 + 128, so the first mask is 128 ^
            // 170 = 42.
            return StringCache[418] ?? Decode(418, 8576, 8);
        }

        /// <summary>
        /// The runtime runs this once per application domain, before the first access to either
        /// field or any getter, and other threads wait until it finishes. So no getter can read
        /// EncodedBytes before the loop below has transformed it.
        /// </summary>
        static StringTable()
        {
            // Sized 419 to match getters 0 through 418. Allocation order relative to EncodedBytes
            // does not matter, because nothing outside this constructor can read either field
            // until it returns.
            StringCache = new string[419];
            // Bytes are stored in masked form, and the loop below turns them into the UTF-8 bytes
            // that the getters slice. Entries lie end to end in getter order with no separators.
            // The getters' offset and length pairs are the only record of where one entry ends and
            // the next begins.
            EncodedBytes = new byte[]
            {
                249,206,198,205,235,217,201,195,214,240,197,207,194,242,215,204,212,220,249,218,
                221,208,201,211,198,224,221,197,198,246,208,209,248,238,251,250,221,238,250,232,
                162,231,242,224,224,243,164,230,245,245,254,240,236,242,253,233,251,252,254,177,
                251,242,231,230,139,140,141,201,138,134,159,157,142,130,153,132,130,180,133,147,
                159,219,156,139,159,153,136,221,157,131,132,152,153,153,212,150,162,164,167,186,
                171,171,158,168,175,172,182,164,230,163,182,164,188,175,248,182,174,171,181,178,
                188,243,179,185,185,184,167,176,78,106,74,72,64,75,67,67,2,112,65,87,
                67,7,64,87,91,93,76,25,81,79,72,84,93,93,16,82,94,88,91,70,
                111,111,69,108,125,124,109,106,103,87,101,121,114,75,101,103,127,119,75,120,
                104,122,88,111,115,117,100,83,99,99,96,122,4,57,13,4,1,25,9,41,
                16,2,6,21,36,18,16,17,21,21,57,27,31,17,24,18,28,35,2,30,
                21,18,7,6,8,62,60,61,33,33,15,37,39,32,43,8,37,40,42,53,
                59,53,61,53,111,57,51,62,39,32,18,36,34,35,59,59,249,202,222,204,
                234,221,205,203,214,224,207,207,192,206,214,200,219,207,209,214,208,242,217,206,
                193,210,215,212,247,195,192,212,233,227,229,236,224,251,172,251,227,239,233,229,
                231,243,237,234,244,187,245,252,237,236,253,250,247,179,244,248,229,231,248,244,
                147,142,140,227,228,174,152,153,131,128,136,140,131,137,144,197,140,154,148,144,
                154,158,136,148,157,157,208,156,147,132,135,148,173,174,232,170,162,160,191,168,
                166,140,171,131,179,179,176,170,180,157,177,181,187,172,144,180,161,167,134,184,
                179,160,164,188,73,95,93,91,75,109,67,85,19,98,84,85,71,68,76,72,
                95,85,76,111,95,83,85,89,83,71,89,94,88,122,81,70,121,106,111,108,
                84,96,126,106,79,98,105,109,80,98,109,105,115,124,78,124,108,101,121,115,
                118,118,126,68,102,115,117,97,15,75,24,27,1,12,9,30,17,67,19,21,
                7,21,16,0,30,85,86,87,43,15,24,28,6,22,80,6,23,4,84,22,
                37,38,56,37,43,59,41,41,23,51,36,32,50,34,100,50,59,40,120,58,
                63,49,63,56,62,54,52,16,36,52,60,60,220,206,136,192,221,143,206,200,
                203,205,199,129,194,200,211,203,214,212,217,221,219,219,230,210,192,212,253,208,
                223,219,226,208,227,231,225,238,216,234,254,247,231,237,228,228,232,169,254,236,
                234,180,252,252,237,244,232,242,226,190,230,244,228,228,253,250,132,196,137,141,
                138,194,133,131,205,182,209,203,200,138,151,140,216,217,171,141,159,141,136,142,
                210,135,152,148,214,153,145,130,234,162,166,186,186,174,160,161,167,177,239,176,
                160,231,235,172,250,249,163,233,163,253,252,156,158,159,133,130,147,133,135,232,
                27,4,89,79,14,0,69,13,0,88,16,92,4,74,87,76,95,67,93,90,
                16,90,68,88,66,119,117,118,81,82,90,80,120,106,100,122,103,104,126,108,
                101,102,109,100,99,105,112,96,116,75,106,118,121,109,121,110,97,81,113,99,
                91,114,103,102,11,12,13,61,11,23,24,34,41,51,1,15,3,11,85,33,
                21,12,22,21,17,30,24,60,28,23,57,31,5,3,21,25,38,13,39,59,
                35,14,8,9,11,13,31,21,31,23,1,26,10,9,23,9,27,13,8,4,
                31,0,25,24,24,4,0,20,230,231,248,236,252,250,255,232,240,224,207,207,
                192,206,214,200,219,207,209,214,208,159,209,216,193,192,209,214,211,151,215,217,
                229,248,237,237,202,224,226,249,195,240,235,192,225,230,237,235,217,250,246,250,
                251,243,222,232,230,231,255,255,198,254,247,225,159,153,141,171,129,151,156,140,
                140,134,140,211,165,136,138,131,147,137,149,152,138,150,147,147,191,150,131,130,
                151,144,145,180,142,142,137,141,158,142,156,134,131,147,144,153,135,151,148,157,
                152,142,150,157,146,154,158,156,134,144,145,147,149,159,153,150,103,111,107,102,
                99,108,124,97,102,106,97,102,101,102,102,97,115,122,127,122,120,120,120,116,
                115,116,96,112,117,124,112,124,75,76,88,66,73,75,64,65,70,78,71,68,
                94,66,92,90,95,67,93,81,74,94,85,80,85,90,94,66,95,68,68,92,
                57,36,34,40,60,37,34,33,50,41,51,43,53,34,40,44,56,55,54,50,
                51,59,57,48,56,32,61,34,53,58,39,60,7,24,1,17,3,28,5,21,
                0,22,14,5,10,2,9,22,10,22,11,13,16,12,20,13,27,21,0,2,
                103,4,23,7,249,232,252,250,230,237,255,244,241,245,226,247,228,226,242,231,
                233,237,240,253,232,231,248,234,225,240,231,226,240,224,231,253,210,199,196,205,
                225,226,237,228,236,225,239,238,237,167,234,234,238,187,249,239,255,246,240,252,
                240,255,245,177,231,226,241,230,158,130,135,135,206,130,137,158,145,130,135,132,
                198,131,141,150,138,151,153,128,155,155,184,146,159,146,153,159,148,152,155,158,
                234,165,167,189,238,174,186,172,171,175,161,163,170,162,228,180,175,190,171,173,
                183,176,178,253,191,182,163,162,183,176,177,245,73,71,71,90,75,75,98,66,
                96,86,84,85,73,73,125,64,73,121,77,77,74,80,82,120,64,65,95,67,
                123,82,71,70,107,108,109,69,111,109,105,97,83,118,101,114,114,110,107,107,
                86,122,122,124,114,72,125,111,124,122,126,118,95,116,123,123,46,4,5,8,
                7,1,14,2,13,8,46,14,18,38,18,4,19,23,25,27,18,26,45,8,
                23,0,4,24,25,25,54,54,9,107,37,32,54,42,40,109,49,42,52,52,
                39,51,45,42,52,123,60,48,45,47,48,60,43,54,52,19,21,20,116,56,
                195,211,205,205,142,220,197,217,215,194,212,200,201,201,132,198,214,212,203,220,
                218,240,215,248,192,193,223,195,255,217,210,218,248,230,233,253,231,224,226,193,
                227,225,229,237,195,245,246,234,232,200,247,245,235,235,245,242,252,162,220,240,
                244,242,248,229,139,133,141,133,221,131,133,158,150,161,143,153,215,165,135,134,
                183,146,128,156,154,172,149,137,135,146,132,152,153,153,182,150,169,235,167,188,
                186,188,165,169,167,227,163,174,171,170,177,171,179,175,161,249,186,182,175,173,
                190,178,169,180,178,149,183,182,10,68,93,93,93,70,72,72,2,64,79,76,
                75,82,74,76,78,66,24,90,82,80,79,88,86,118,66,67,89,69,103,90,
                102,126,124,96,97,97,64,108,96,102,108,68,116,117,107,119,89,116,118,125,
                119,107,117,114,124,34,92,112,116,114,120,80,24,25,7,27,45,0,2,9,
                11,23,9,14,8,85,40,4,24,30,20,48,16,25,19,63,7,7,4,30,
                24,72,49,7,56,36,58,15,39,33,45,33,14,34,34,36,42,55,37,43,
                63,55,108,41,63,49,57,49,103,17,51,50,25,34,32,38,195,207,205,234,
                193,194,193,216,204,202,212,216,226,200,201,196,211,213,218,214,209,212,156,208,
                215,192,195,208,209,210,148,209,227,248,248,229,239,246,233,233,198,236,237,224,
                239,233,230,234,245,240,184,244,251,236,239,252,245,246,176,242,250,248,231,240,
                142,166,141,154,157,142,139,136,174,130,130,132,138,157,168,132,152,158,148,200,
                186,144,145,156,155,157,178,158,153,156,185,144,185,184,169,174,171,142,168,169,
                176,166,179,178,138,174,183,177,147,181,174,184,178,182,184,156,182,183,162,180,
                165,164,177,166,108,68,90,68,99,74,95,94,67,68,69,99,73,95,105,64,
                94,82,77,84,123,71,95,88,66,71,89,94,88,23,96,93,120,100,127,103,
                52,47,119,61,127,9,10,82,99,105,96,37,106,105,119,122,123,108,111,61,
                122,114,99,49,101,99,117,103,30,14,12,71,64,65,102,34,23,23,12,14,
                9,12,68,19,31,9,11,16,17,17,70,93,9,67,13,74,86,54,16,17,
                103,2,38,105,56,42,62,62,43,44,46,123,102,60,117,56,97,123,17,55,
                45,43,61,49,62,115,36,40,38,50,110,117,209,153,213,146,142,224,255,141,
                244,198,210,210,207,200,202,159,154,192,139,196,229,196,140,192,136,200,129,204,
                235,140,148,231,239,236,225,250,250,253,245,173,241,230,244,245,239,233,227,246,
                160,187,227,169,227,207,238,242,245,225,241,252,229,203,206,250,152,140,165,136,
                135,131,186,136,139,143,137,134,176,130,150,159,159,149,156,156,144,163,166,146,
                128,148,189,144,159,155,162,144,163,167,161,174,152,170,190,183,167,173,164,164,
                168,234,136,170,189,168,132,252,186,190,168,184,242,246,253,228,186,178,162,176,
                70,11,5,9,11,66,73,94,81,66,71,68,3,73,65,82,86,82,86,92,
                76,80,80,81,91,93,87,119,95,91,81,116,122,123,109,103,106,106,126,116,
                123,122,121,94,75,74,91,97,126,68,63,117,113,120,122,116,126,118,62,125,
                121,112,51,36,39,41,61,7,5,1,3,26,12,67,13,4,21,20,5,2,
                31,46,22,18,16,16,11,19,82,0,4,16,21,28,84,1,56,42,43,44,
                11,55,47,40,50,55,41,46,40,103,16,45,40,52,47,55,100,127,39,109,
                47,105,43,96,43,125,122,57,197,204,130,224,192,195,197,195,199,241,197,210,
                214,200,202,214,223,242,214,213,215,209,217,239,215,192,192,222,216,196,209,246,
                230,228,251,236,207,236,248,228,244,226,244,228,194,226,229,230,238,242,238,248,
                234,250,241,252,251,255,207,226,243,249,224,198,143,133,140,201,189,138,130,137,
                194,134,141,128,143,139,196,131,136,148,149,217,140,154,157,153,155,157,151,209,
                134,150,154,144,240,235,129,173,238,180,252,176,141,182,180,173,169,168,175,229,
                179,181,171,169,187,188,168,178,160,243,191,161,179,185,177,177,16,11,97,77,
                14,84,28,80,115,86,73,85,101,75,75,86,95,104,93,87,90,86,82,90,
                18,86,93,80,95,91,20,66,99,127,96,41,73,125,109,116,34,65,117,117,
                114,104,106,86,123,109,113,119,121,63,104,117,119,51,117,124,119,126,120,53,
                11,24,72,13,28,14,10,25,36,10,14,8,21,15,1,1,90,15,16,28,
                94,44,25,19,22,59,17,31,18,27,17,7,106,59,58,38,45,42,63,62,
                22,43,37,97,47,41,45,49,51,58,52,121,45,58,50,57,55,33,112,38,
                55,36,116,54,194,202,198,206,203,203,128,141,209,198,206,197,207,201,195,133,
                223,214,217,208,210,236,200,220,192,199,217,223,209,151,192,221,239,171,251,236,
                224,235,229,227,229,163,229,236,231,238,232,165,234,233,247,250,251,236,239,206,
                247,253,244,177,243,250,245,252,134,209,200,160,138,207,151,221,159,172,149,149,
                138,136,139,142,218,146,150,138,142,154,159,137,157,129,208,146,154,152,135,144,
                174,241,232,128,170,239,183,253,191,224,249,133,131,247,135,134,136,190,187,176,
                174,182,185,179,166,159,185,162,162,172,228,168,10,6,8,82,31,82,105,67,
                67,65,76,68,66,110,87,115,91,87,81,93,127,91,88,79,87,64,67,97,
                94,88,90,80,68,126,101,107,107,125,69,99,102,102,120,78,106,99,84,109,
                117,117,125,87,107,114,126,120,96,90,99,88,120,83,123,120,11,2,6,32,
                29,33,24,12,33,12,13,17,10,14,5,11,14,63,25,13,31,56,14,20,
                22,37,25,20,1,57,0,20,3,40,39,39,10,46,56,44,5,49,41,37,
                16,46,33,50,15,53,60,54,28,42,40,41,61,61,20,48,34,54,19,39,
                195,207,254,192,203,216,232,200,206,198,212,196,228,210,208,209,213,213,204,203,
                203,218,243,205,198,218,223,223,215,219,231,208,228,239,237,251,174,225,227,249,
                162,224,239,236,246,235,237,228,244,239,221,247,249,243,245,238,250,222,249,242,
                228,248,231,250,140,159,200,186,143,129,159,205,177,134,146,136,128,163,133,145,
                155,188,138,144,154,169,149,152,133,186,158,151,153,133,153,148,190,162,167,167,
                130,174,174,168,174,148,161,179,168,174,170,162,150,186,186,188,178,136,189,175,
                188,186,190,182,148,182,186,187,79,89,106,92,90,91,67,67,97,79,79,82,
                67,101,81,81,78,84,86,97,112,107,125,127,83,93,94,84,68,117,65,65,
                126,100,102,71,122,110,79,98,111,115,108,104,103,105,103,124,88,122,118,119,
                123,109,67,116,97,69,113,125,127,115,71,112,4,15,72,28,0,28,13,11,
                7,67,3,14,8,1,13,23,23,26,12,16,17,17,92,16,23,0,3,16,
                17,18,84,17,35,56,56,37,47,54,41,41,17,38,46,37,102,50,42,54,
                59,61,61,121,61,48,50,59,59,33,61,48,34,62,59,59,138,198,205,218,
                221,206,203,200,130,192,204,206,213,194,192,137,154,216,217,215,221,218,208,157,
                215,222,209,216,218,151,215,221,229,228,251,236,234,181,223,232,236,231,194,244,
                242,243,235,235,201,254,246,253,203,241,239,252,244,246,211,254,248,241,253,231,
                135,138,156,128,129,129,161,136,145,144,129,134,131,164,140,128,153,144,216,159,
                145,141,220,136,130,151,145,133,147,215,153,144,185,184,169,174,171,239,168,164,
                177,179,172,160,191,162,160,134,178,190,187,178,254,185,179,175,242,166,160,181,
                183,163,177,245,71,78,91,90,79,72,73,110,77,77,70,72,84,74,113,85,
                94,90,76,92,124,74,72,73,93,93,115,89,83,84,95,115,101,121,93,121,
                106,110,120,104,68,108,114,108,85,114,102,111,127,120,108,57,123,114,108,105,
                107,51,125,116,101,100,117,114,15,75,12,0,29,31,0,12,27,6,4,50,
                19,5,14,0,25,15,88,28,19,15,8,4,82,30,21,2,5,22,19,16,
                106,40,36,38,61,42,40,9,45,45,52,18,35,41,32,7,47,47,44,54,
                48,12,57,51,54,18,62,40,33,54,45,23,223,223,220,198,192,252,217,207,
                200,198,195,213,227,202,212,209,195,246,221,202,205,222,219,216,255,214,195,194,
                215,208,209,247,229,243,206,230,252,226,202,226,240,238,205,228,245,244,229,226,
                255,217,247,225,210,254,238,250,247,220,254,246,243,251,240,252,141,142,200,156,
                156,134,194,213,204,219,206,217,200,223,140,145,142,139,194,214,209,152,147,146,
                149,159,149,223,149,152,153,218,173,174,166,172,188,174,184,168,157,241,240,245,
                162,162,168,160,174,190,145,186,177,177,181,179,180,188,153,178,185,185,154,129,
                107,104,71,68,94,67,69,76,76,87,105,66,73,73,106,113,123,126,74,75,
                81,77,117,94,93,93,126,101,119,121,91,91,73,100,101,121,98,102,109,99,
                118,74,99,110,104,116,101,115,127,82,123,118,112,108,121,126,103,97,117,66,
                115,121,112,87,31,31,28,6,0,65,37,0,3,4,5,20,8,3,11,44,
                25,20,22,42,27,17,24,93,17,28,30,23,31,5,25,20,62,34,39,39,
                110,34,41,62,49,34,39,36,102,35,45,54,42,55,57,32,59,59,15,56,
                60,55,112,50,57,57,50,60,216,198,201,221,199,192,194,141,207,198,211,210,
                199,192,193,133,217,215,215,202,219,219,239,216,220,215,229,223,197,214,210,208,
                200,254,252,253,225,225,223,232,236,231,195,238,232,225,237,247,247,250,236,240,
                241,241,209,248,225,224,241,246,243,242,250,184,191,184,175,140,156,130,141,131,
                134,134,205,165,163,137,136,200,180,183,187,150,144,139,157,148,156,128,190,148,
                129,190,154,134,186,174,171,189,161,189,141,169,166,138,174,149,174,174,183,132,
                190,191,145,183,159,175,172,177,187,176,177,165,191,184,186,150,95,88,92,70,
                67,123,77,94,73,115,65,79,67,84,98,74,72,86,24,87,81,75,28,84,
                92,90,68,88,87,91,93,79,111,111,76,102,64,96,120,94,106,108,119,66,
                105,105,98,108,104,118,121,109,119,112,114,89,125,93,127,101,69,127,123,98,
                63,5,27,8,8,10,47,2,12,5,9,19,11,6,16,12,21,21,25,9,
                14,19,21,30,19,7,25,30,24,88,30,6,37,37,15,12,26,111,62,40,
                51,54,37,50,50,103,48,42,122,32,104,36,63,47,44,49,59,48,49,37,
                63,56,58,122,197,200,220,204,218,130,223,217,208,198,193,204,246,232,247,241,
                154,201,221,200,203,218,207,201,146,199,223,145,205,135,201,207,229,249,239,228,
                239,230,224,224,247,237,233,226,239,247,229,233,243,239,241,252,237,240,232,245,
                247,225,154,244,251,246,253,249,171,143,140,155,139,156,159,133,150,151,144,146,
                220,200,203,139,142,154,213,152,146,147,147,138,151,151,222,139,153,133,147,152,
                171,162,164,231,160,163,227,172,178,170,239,183,247,232,151,160,174,251,128,244,
                132,176,174,186,159,178,185,189,251,152,161,161,70,68,71,66,3,110,72,73,
                75,77,0,73,67,70,64,64,72,83,76,77,78,5,19,18,65,80,88,84,
                91,86,71,27,103,98,107,123,97,124,99,107,118,45,99,110,107,40,105,100,
                106,114,55,106,106,109,117,115,117,60,107,33,38,39,38,37,89,83,94,68,
                94,95,92,93,79,83,80,81,86,74,39,85,74,75,85,73,78,79,76,77,
                66,67,64,65,70,67,66,8,101,19,101,19,33,61,43,0,35,42,44,108,
                9,50,48,41,53,52,51,116,31,59,56,52,60,0,53,37,118,15,121,15,
                197,217,207,228,207,198,192,128,236,215,193,140,233,210,208,201,213,212,211,148,
                255,219,216,212,220,147,216,212,215,211,209,199,226,255,252,249,180,160,163,254,
                225,235,229,236,231,244,170,232,243,248,234,246,237,240,250,233,188,240,255,252,
                185,250,245,229,131,196,155,157,156,134,130,138,205,152,208,209,214,213,212,214,
                194,205,213,201,206,207,204,208,194,195,192,193,219,180,196,197,250,230,248,249,
                254,255,252,253,242,243,240,241,242,241,185,234,130,246,130,182,172,184,145,188,
                187,191,253,159,162,182,249,154,95,95,68,70,65,68,1,108,70,71,73,79,
                72,72,80,8,94,94,94,88,75,83,72,110,87,71,16,105,27,117,119,118,
                42,99,109,104,106,106,126,101,118,119,112,59,41,40,119,102,114,126,117,120,
                109,49,113,116,113,97,127,98,121,113,96,59,9,4,5,70,3,14,28,4,
                77,16,20,19,15,9,3,74,1,75,72,73,76,79,79,69,68,94,64,65,
                70,71,89,69,122,123,120,100,13,127,124,125,111,115,112,113,118,119,116,117,
                106,107,104,109,104,34,115,5,127,17,19,18,5,50,32,117,242,134,235,234,
                142,199,201,204,198,198,210,201,210,211,212,159,149,148,203,218,214,218,209,220,
                193,157,221,216,213,197,219,198,229,237,252,167,237,224,225,162,239,226,240,232,
                169,244,240,247,243,245,255,182,229,175,172,173,160,163,163,169,160,186,164,165,
                218,219,197,217,222,223,220,192,161,211,208,209,203,215,212,213,202,203,200,201,
                206,207,204,201,196,142,223,169,219,180,183,166,175,191,232,145,227,155,131,237,
                170,166,161,165,163,181,172,177,174,171,226,246,241,172,191,181,183,190,177,162,
                248,186,189,182,88,68,91,70,72,91,2,78,77,78,15,76,71,87,77,10,
                73,79,74,80,80,88,19,70,2,3,0,3,6,4,12,3,39,59,56,57,
                62,34,60,61,50,51,45,66,54,55,52,40,42,43,40,41,46,47,44,45,
                34,35,36,39,107,56,76,56,62,4,59,12,0,11,76,8,15,2,9,13,
                70,6,23,69,9,30,27,12,12,26,70,93,59,23,80,10,70,10,49,24,
                43,34,36,105,57,46,63,109,44,44,52,97,53,34,42,49,96,123,17,61,
                126,36,108,32,23,33,34,62,36,119,53,33,138,216,205,199,202,198,194,202,
                130,206,193,200,202,157,132,222,138,198,152,131,158,196,141,192,250,214,196,145,
                192,210,198,207,239,229,236,236,224,175,229,254,162,226,230,230,227,229,246,234,
                241,254,246,185,232,254,242,234,247,244,245,177,243,242,250,181,159,130,156,147,
                129,129,136,136,144,138,142,134,220,199,222,197,168,158,139,156,138,223,164,208,
                168,156,130,150,187,150,157,153,231,132,189,189,162,160,163,166,239,130,164,165,
                175,169,228,173,191,186,188,188,172,178,189,173,187,163,180,189,173,231,169,245,
                81,26,85,18,21,15,87,29,95,3,115,108,117,92,21,88,26,7,67,11,
                67,1,71,13,79,19,12,74,7,74,10,25,42,99,124,125,126,53,35,34,
                113,96,104,100,107,102,119,43,119,114,123,107,113,108,115,123,102,61,115,126,
                123,56,121,116,26,2,71,25,28,0,28,25,3,4,79,81,30,84,93,35,
                63,75,72,72,59,23,8,9,2,73,95,94,5,20,28,16,39,42,59,103,
                35,38,47,63,45,48,47,39,50,105,39,42,55,116,53,56,46,54,115,45,
                32,60,32,37,55,48,123,101,210,147,152,153,232,158,156,156,231,224,200,196,
                197,204,132,195,213,201,152,213,223,203,217,206,198,147,198,212,196,196,221,218,
                228,164,236,236,253,228,248,226,242,174,246,228,244,244,237,234,244,171,168,169,
                168,217,172,174,211,190,160,161,166,167,185,165,218,219,216,196,173,223,220,221,
                207,211,208,209,214,215,212,213,202,203,200,205,200,178,189,173,187,166,158,144,
                148,155,145,213,190,164,232,187,171,162,163,187,167,227,164,179,167,161,176,233,
                250,190,170,171,177,173,252,176,183,160,163,176,177,178,244,174,26,86,125,71,
                79,77,64,72,2,87,79,1,84,66,73,74,76,94,24,93,76,94,90,73,
                18,85,66,94,91,23,112,80,102,110,124,108,106,47,69,121,103,110,115,33,
                96,104,104,97,127,105,52,57,123,109,110,114,96,51,125,116,101,100,117,114,
                15,75,19,89,19,20,92,16,25,82,29,26,84,26,31,86,7,0,76,4,
                5,74,1,6,68,14,95,49,30,3,0,5,57,113,103,102,60,42,32,44,
                59,109,58,46,52,32,41,36,51,55,118,55,50,112,56,50,63,50,57,63,
                52,56,59,62,132,223,208,221,198,219,216,221,209,153,143,142,212,194,200,196,
                195,149,194,214,204,216,209,220,219,223,158,223,218,152,208,218,231,234,225,231,
                236,224,227,230,221,249,239,243,225,234,229,236,246,181,236,225,234,247,232,233,
                226,224,170,190,185,229,241,249,139,146,198,147,129,157,139,128,131,138,140,207,
                136,139,203,129,149,150,153,144,144,157,147,146,153,172,149,139,146,150,218,129,
                178,191,160,189,186,191,191,247,237,236,178,164,170,166,189,235,160,180,170,190,
                179,190,181,177,252,189,188,254,177,178,185,176,79,69,92,76,64,77,67,72,
                73,13,84,89,82,125,76,81,78,75,75,3,17,16,78,88,94,82,73,31,
                76,88,70,82,103,106,97,101,32,97,96,34,78,76,104,117,114,119,62,42,
                53,104,123,113,123,114,125,110,60,126,121,114,100,120,103,122,12,31,70,10,
                1,2,67,0,3,19,9,78,21,19,22,12,20,28,87,2,78,79,76,79,
                66,64,66,72,91,71,68,69,122,102,120,121,126,127,97,14,114,115,112,108,
                118,119,116,117,106,107,104,105,110,111,104,107,47,124,25,63,53,56,38,39,
                207,200,220,137,207,203,200,223,199,208,211,129,207,201,132,241,245,148,251,250,
                145,253,255,254,215,203,195,220,194,199,234,238,235,166,242,200,163,213,188,160,
                187,173,223,164,173,170,217,174,218,192,249,180,228,222,177,199,162,190,169,191,
                187,202,191,201,196,176,137,196,148,174,193,183,191,152,210,205,155,195,169,132,
                130,146,149,140,147,223,157,137,134,146,147,153,155,146,154,129,234,184,161,179,
                171,239,161,168,177,176,161,166,163,231,160,172,169,171,180,184,167,186,184,144,
                179,171,185,188,163,186,244,180,94,95,73,74,70,66,73,67,86,3,83,72,
                92,66,4,72,95,72,75,88,89,90,28,94,94,92,67,84,82,98,90,94,
                100,100,127,103,46,110,104,105,107,109,32,117,127,119,97,37,119,126,107,106,
                127,120,121,61,118,122,96,125,119,110,113,113,63,5,3,7,1,24,2,77,
                3,7,4,8,8,71,16,28,10,30,88,20,27,12,15,28,21,22,80,18,
                26,24,7,16,46,25,45,42,60,42,45,57,39,99,50,36,33,46,55,49,
                40,34,120,63,49,51,56,56,32,115,61,52,37,36,53,50,207,139,204,192,
                222,195,205,212,199,199,242,196,197,213,193,196,206,222,152,203,219,216,213,206,
                198,193,201,145,208,216,216,209,239,249,168,228,235,252,255,236,229,230,160,226,
                234,232,247,224,254,214,253,234,237,254,251,248,178,224,248,254,225,249,217,240,
                153,152,137,142,139,207,143,129,141,144,133,133,177,134,150,139,147,149,159,217,
                147,154,143,142,147,148,149,209,133,159,155,130,164,156,169,187,160,166,162,170,
                226,174,165,178,181,166,163,160,250,184,180,182,173,186,184,145,179,161,183,180,
                246,160,181,167,68,66,70,78,14,66,73,94,81,66,71,68,6,84,76,74,
                77,85,123,88,80,81,83,73,18,82,83,82,83,68,71,21,110,100,101,104,
                103,97,110,98,109,104,117,115,106,39,105,96,105,104,121,126,123,63,111,117,
                125,100,126,82,119,121,122,122,30,75,9,10,13,10,31,30,66,7,15,12,
                7,14,10,7,21,20,19,12,12,19,92,16,23,0,3,16,17,18,84,22,
                38,36,59,44,42,2,45,53,43,46,53,44,102,53,33,38,51,43,49,60,
                48,43,47,125,60,38,61,51,51,37,116,56,207,216,219,200,201,202,140,222,
                202,204,215,207,235,198,220,204,215,206,213,153,204,218,223,212,194,218,213,223,
                194,196,148,219,255,230,234,236,252,175,225,232,241,240,225,230,227,167,231,233,
                245,232,253,253,223,236,247,189,231,224,245,227,182,227,251,181,153,156,129,157,
                141,135,204,140,129,128,143,148,136,147,196,136,159,136,139,152,153,154,220,142,
                154,156,135,159,183,132,159,213,191,184,173,187,238,187,163,237,177,180,169,181,
                165,175,228,164,185,184,183,172,176,171,252,176,183,160,163,176,177,178,244,182,
                70,68,91,76,74,110,95,70,2,64,79,79,64,78,86,72,91,79,81,86,
                80,31,83,83,18,65,85,82,95,71,93,80,100,127,123,41,96,122,97,111,
                103,113,32,108,99,116,119,100,125,126,56,106,118,112,107,115,83,96,123,49,
                117,120,122,115,3,25,5,8,26,6,3,3,66,12,14,65,20,2,7,12,
                10,18,29,23,10,12,92,19,7,30,18,20,4,87,25,16,57,56,41,46,
                43,111,47,33,45,48,37,37,52,34,39,44,42,50,61,55,42,28,51,48,
                34,63,57,48,56,52,45,17,197,198,201,192,192,220,223,200,204,199,197,211,
                229,200,201,213,214,210,217,215,221,198,248,210,223,210,217,223,197,254,218,195,
                235,231,225,237,174,238,248,249,227,224,232,236,227,233,240,165,255,227,236,252,
                240,236,245,242,252,224,190,220,247,239,253,248,159,134,200,136,154,155,141,142,
                138,142,133,143,146,199,151,140,128,158,216,139,155,158,159,149,151,151,222,182,
                147,131,212,145,165,166,169,160,160,188,236,171,176,172,173,225,164,166,167,174,
                191,181,188,246,186,176,177,188,187,189,178,190,185,188,167,250,81,27,85,6,
                88,74,94,68,68,90,99,64,72,73,75,81,26,93,81,87,90,31,88,82,
                95,82,89,95,84,88,91,94,77,110,124,41,106,96,97,108,107,109,115,33,
                96,117,107,104,58,127,119,116,127,118,114,127,125,124,123,107,121,101,115,120,
                11,2,4,71,77,57,13,1,11,7,1,21,3,71,23,0,25,14,10,28,
                94,26,17,28,27,31,49,18,21,24,1,27,62,107,33,58,110,33,35,57,
                98,11,47,50,50,34,32,101,55,58,49,53,126,48,46,125,16,48,51,113,
                63,36,116,59,197,223,136,218,203,204,217,223,199,141,229,207,210,194,214,204,
                212,220,152,202,219,220,201,207,219,199,201,145,212,206,148,209,239,237,233,252,
                226,251,218,232,240,234,230,248,239,233,227,165,211,232,203,252,253,234,238,248,
                223,242,249,253,244,248,236,198,143,159,156,128,128,136,204,133,135,130,132,132,
                148,148,196,138,148,219,153,149,137,158,133,142,210,128,149,159,146,215,135,144,
                169,190,186,172,157,170,184,185,171,173,167,225,174,162,165,161,191,169,171,249,
                177,177,252,149,189,160,164,180,178,247,185,180,67,71,91,122,75,91,88,68,
                76,68,0,73,67,70,64,64,72,72,24,86,80,31,79,92,84,86,16,67,
                83,91,85,76,42,124,97,125,102,47,127,104,97,118,114,100,38,117,97,102,
                115,107,113,124,112,107,111,78,115,117,117,49,100,114,120,116,19,75,31,0,
                26,7,76,24,12,16,5,2,19,21,1,69,8,30,27,16,14,22,25,19,
                6,0,35,20,2,3,29,27,45,107,32,44,47,43,41,63,49,16,37,53,
                50,46,42,34,122,51,61,56,58,58,46,46,114,60,62,113,5,50,55,32,
                216,194,220,208,142,205,213,141,198,198,198,192,211,203,208,133,222,210,203,216,
                220,211,217,217,225,210,214,212,150,197,209,217,235,242,168,232,224,235,172,248,
                236,240,229,226,243,245,225,225,186,250,251,250,241,234,242,233,197,246,242,212,
                238,244,241,229,158,130,135,135,206,157,141,132,145,134,132,160,133,132,129,150,
                137,191,151,148,159,150,146,159,157,156,155,180,142,148,145,133,190,162,167,167,
                238,189,173,164,177,166,164,145,180,168,166,169,191,182,143,176,170,183,152,178,
                191,178,185,191,148,184,187,190,111,83,75,76,94,91,69,66,76,3,82,64,
                79,84,65,65,96,84,74,94,115,94,85,81,119,75,83,84,70,67,93,90,
                100,43,122,104,103,124,105,105,71,123,99,100,118,115,109,106,116,59,106,120,
                119,108,121,121,81,124,101,125,114,55,122,122,30,75,27,30,7,27,15,5,
                66,23,15,65,7,71,30,10,8,28,21,24,23,19,92,28,17,16,31,4,
                24,3,49,13,41,46,56,61,39,32,34,109,53,43,41,45,35,103,33,61,
                63,56,45,45,55,49,59,125,1,54,36,2,51,57,48,24,207,216,219,200,
                201,202,234,194,206,199,197,211,138,135,193,215,200,212,202,131,158,196,140,192,
                200,220,194,214,219,214,221,217,164,229,228,251,231,225,235,236,239,240,244,228,
                244,227,229,232,180,245,244,203,251,236,249,233,178,247,255,252,247,254,250,181,
                134,130,155,157,157,188,161,190,188,191,203,222,189,215,201,220,167,128,201,201,
                210,206,201,128,214,168,172,217,170,222,168,216,150,235,149,226,229,147,231,150,
                135,174,161,168,170,246,133,161,190,169,189,170,173,130,252,224,242,244,171,225,
                171,240,143,139,118,79,3,116,5,84,28,80,89,18,93,1,93,21,89,94,
                9,70,24,66,10,66,7,70,2,78,75,0,75,12,121,92,105,121,103,122,
                97,105,120,35,77,118,116,109,105,104,111,43,87,122,113,117,48,92,115,112,
                98,124,99,116,69,114,119,96,24,14,59,12,0,11,33,12,11,15,78,50,
                3,4,17,23,31,40,29,23,26,45,21,31,16,28,30,95,14,26,24,6,
                47,40,61,59,43,28,41,35,38,1,53,53,50,40,42,22,63,53,60,48,
                48,56,124,56,63,50,57,61,118,32,61,33,194,139,251,204,192,203,140,254,
                199,192,213,211,195,135,230,208,206,207,215,215,237,202,222,215,215,208,196,145,
                211,218,196,193,243,216,237,253,250,230,226,234,162,235,229,224,226,226,246,246,
                186,250,246,253,190,239,238,242,226,246,226,229,255,242,231,211,131,133,129,154,
                134,138,136,205,129,150,147,149,137,138,196,137,149,156,145,154,210,223,143,152,
                156,151,153,159,145,215,145,152,171,162,164,143,167,161,165,190,170,166,164,225,
                180,166,173,182,179,181,191,249,170,183,185,253,161,182,190,181,246,178,185,180,
                67,71,8,76,88,74,66,89,47,41,0,44,44,67,65,67,91,78,84,77,
                69,15,65,19,73,2,77,31,77,5,73,78,58,118,40,114,63,114,44,118,
                48,126,32,122,53,122,69,112,110,116,117,120,106,118,127,124,126,127,105,94,
                96,114,102,103,3,15,13,58,11,1,8,40,12,2,2,13,3,43,11,2,
                29,18,22,30,58,10,8,30,26,17,5,5,2,24,26,38,61,34,60,42,
                38,10,34,42,46,42,51,41,36,50,48,49,53,53,11,46,55,43,63,53,
                21,54,34,60,55,57,54,32,222,223,199,199,253,216,197,217,193,203,228,212,
                210,196,204,246,206,218,214,221,223,222,206,217,226,193,213,220,223,194,217,149,
                220,226,237,254,235,253,220,255,231,238,233,244,235,167,210,236,255,236,253,235,
                190,175,170,176,241,252,254,229,228,248,248,240,186,153,141,132,135,154,129,205,
                180,138,133,150,131,149,196,213,204,214,142,156,140,143,144,148,145,155,132,164,
                152,147,145,147,163,165,173,173,244,239,133,163,171,183,169,160,170,174,190,172,
                180,188,248,139,187,184,181,174,166,161,169,241,157,178,173,166,10,77,71,91,
                14,92,88,76,80,87,85,81,22,99,77,86,91,89,84,92,109,90,95,72,
                64,90,68,72,116,78,112,80,108,106,125,101,122,74,98,108,96,111,101,64,
                115,115,107,80,106,127,121,109,123,83,125,115,117,102,113,118,115,68,113,97,
                30,2,6,14,61,0,10,25,21,2,18,4,58,28,84,24,38,33,23,11,
                25,50,29,20,30,37,21,24,26,30,19,35,47,57,50,44,32,43,41,35,
                7,45,47,55,39,51,45,42,52,8,55,63,42,40,61,47,55,15,7,30,
                1,97,96,102,152,229,199,205,203,243,215,157,223,255,250,206,212,192,233,196,
                211,215,238,220,215,211,213,218,228,214,194,203,211,217,208,208,228,216,231,239,
                250,248,237,255,231,223,251,177,251,219,222,234,232,252,213,248,247,243,202,248,
                251,255,249,246,192,242,230,239,143,133,140,140,128,188,137,153,150,138,142,134,
                149,170,182,128,157,146,139,141,140,134,220,187,157,159,148,148,132,215,146,154,
                184,235,172,166,163,174,165,163,160,172,175,170,230,178,182,169,250,172,185,170,
                254,177,169,177,190,255,240,183,183,187,184,183,75,72,67,9,90,64,12,79,
                67,80,69,1,73,73,65,11,126,84,85,88,87,81,126,82,93,88,101,99,
                122,101,81,82,99,120,124,123,119,47,74,98,110,103,101,115,38,97,107,119,
                58,122,124,125,51,118,114,61,102,106,96,116,54,96,117,102,74,5,29,5,
                2,67,76,11,3,15,12,3,7,4,15,69,14,20,88,10,10,30,18,25,
                19,1,20,37,15,7,17,27,63,39,36,26,33,34,41,57,42,42,46,38,
                102,48,54,42,52,60,120,46,55,43,52,125,0,54,55,56,37,35,38,44,
                138,205,199,197,202,202,222,141,196,204,210,129,199,210,208,202,215,218,204,208,
                221,222,208,209,203,147,223,199,211,197,198,220,238,238,168,250,235,225,232,161,
                162,229,225,237,234,229,229,230,241,187,236,246,190,175,207,242,255,246,228,249,
                255,249,243,181,157,153,135,135,137,207,155,132,150,139,192,179,131,128,141,150,
                142,137,129,217,149,154,133,221,148,156,130,209,151,130,128,154,167,170,188,160,
                173,174,160,161,187,227,175,183,163,181,182,172,190,190,248,170,187,177,184,241,
                242,181,177,189,186,181,181,182,65,11,92,70,14,31,127,66,79,70,84,73,
                79,73,67,5,77,73,87,87,89,31,75,84,70,91,16,99,83,80,93,70,
                126,121,113,41,104,96,96,105,103,113,32,103,105,117,36,118,114,116,111,57,
                125,112,114,123,123,97,125,112,98,126,123,123,70,75,14,8,2,3,14,12,
                1,8,64,21,9,71,16,23,15,30,43,22,19,26,8,21,27,29,23,81,
                1,5,27,27,45,107,63,32,58,39,108,31,39,36,41,50,50,53,61,101,
                49,62,33,121,56,48,46,125,33,59,63,38,118,52,59,59,204,194,218,196,
                207,219,197,194,204,143,128,199,199,203,200,199,219,216,211,153,202,208,156,141,
                225,220,221,212,194,223,221,219,237,171,255,251,225,225,235,173,245,234,244,233,
                166,213,225,226,243,232,236,235,231,191,250,242,254,247,245,227,182,241,251,231,
                202,138,157,157,129,154,156,137,131,151,133,205,198,129,133,137,150,153,153,154,
                149,223,136,146,210,149,145,157,133,146,167,154,167,174,188,161,167,161,171,237,
                181,177,175,175,161,231,179,172,174,179,248,139,187,184,181,174,166,161,169,241,
                189,178,173,245,76,68,90,9,79,90,88,66,87,83,68,64,82,66,8,5,
                92,90,84,85,92,94,95,86,18,71,95,17,80,86,88,70,111,88,103,100,
                107,123,100,100,108,100,32,118,116,104,106,98,58,108,113,109,118,63,78,120,
                117,122,99,101,100,110,52,115,5,7,12,12,28,79,10,2,16,67,51,9,
                9,18,8,1,62,18,11,24,28,19,25,46,23,16,5,3,31,3,13,55,
                51,15,45,47,47,58,32,57,4,44,50,19,35,32,49,41,59,41,11,60,
                48,59,112,125,52,50,60,61,52,54,55,62,138,223,199,137,200,206,192,222,
                199,240,207,204,195,211,204,204,212,220,152,206,204,208,210,218,146,196,217,197,
                222,151,230,208,237,226,251,253,252,246,172,230,231,250,160,231,233,245,164,214,
                242,244,237,245,250,219,245,238,243,241,252,244,197,242,247,224,152,130,156,144,
                172,150,168,136,132,130,149,141,146,161,139,151,168,158,159,140,146,158,142,174,
                151,157,148,221,214,145,149,153,166,169,169,170,165,239,184,162,226,243,147,174,
                171,162,176,173,179,181,191,249,169,173,179,179,181,243,167,184,162,191,244,135,
                79,76,65,90,90,93,85,13,68,76,76,69,67,85,4,67,85,73,24,117,
                95,81,91,72,83,84,85,99,83,80,93,70,126,121,113,95,111,99,121,104,
                46,35,102,96,106,107,102,100,121,112,56,109,113,63,120,104,102,112,120,66,
                121,122,113,97,2,2,6,14,78,24,30,2,12,4,64,22,15,19,12,69,
                40,30,31,16,13,11,14,4,82,24,21,8,86,17,27,7,106,7,41,39,
                41,58,45,42,39,17,37,38,47,52,48,55,35,13,57,53,43,58,112,125,
                52,50,60,61,52,54,55,62,138,223,199,137,202,218,216,206,202,240,200,206,
                209,135,233,196,194,210,213,204,211,237,217,222,219,195,217,212,216,195,199,251,
                255,230,234,236,252,175,232,228,227,239,239,230,168,212,236,234,237,187,217,234,
                245,220,243,243,244,250,226,252,247,227,253,250,132,164,134,187,139,140,133,157,
                139,134,142,149,149,169,145,136,152,158,138,217,154,150,157,145,157,148,222,148,
                146,158,218,143,165,185,175,187,167,161,171,227,172,175,131,160,168,224,176,229,
                137,190,182,189,144,176,178,135,189,161,183,188,183,190,184,251,79,81,71,91,
                73,1,66,65
            };
            // Runs over the whole array exactly once. The transform undoes itself (x ^ m ^ m = x).
            // A second pass would restore the stored form, and every entry not yet cached would
            // then decode from the wrong bytes.
            for (int i = 0; i < EncodedBytes.Length; i++)
            {
                // The byte and int operands are promoted to int, so i ^ 170 can exceed 255, and
                // the byte cast keeps only the low 8 bits. Position 1 uses mask 1 ^ 170 = 171.
                // Position 300 uses (300 ^ 170) & 255 = 134. Position 256 uses 170 again. To store
                // a new byte b at position p, write b ^ ((p ^ 170) & 255).
                EncodedBytes[i] = (byte)(EncodedBytes[i] ^ i ^ 170);
            }
        }
    }
}
