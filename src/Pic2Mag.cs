/*
 * Holds an RGB input image with output buffers of the same size, and builds a 2564×2564 grid of
 * three-component vectors. Each cell of that grid sums inverse-square terms from stacked pairs of
 * point sources above it. The constructor must accept the image before any image buffer exists; if
 * it rejects the image, ValidInput stays false and those buffers stay null. The grid builder reads
 * only G_Distance, G_Thickness, PathToCache and its cube argument, never the image. For a nonzero
 * cube it stores the grid as a binary file in PathToCache, guarded by a lock file beside it, so
 * that a caller finding the lock waits for it to vanish before reading; Makinglibrary counts the
 * builds this instance has under way.
 */
using System;
namespace FieldCalc01
{
    public partial class Pic2Mag
    {
        public Byte[,,] G_inputimage00;
        public float[,,] G_finishimage01;
        public Byte[,,] G_magimage01;
        public Byte[,,] G_contourimage01;
        public Byte[,,] G_comboplot01;
        public Byte[,,] G_comboplot02;
        /// <summary>
        /// One scalar per pixel, indexed [x, y] with the image's sizes; unlike the other buffers it
        /// has no channel axis.
        /// </summary>
        public float[,] G_scalarfield;
        /// <summary>
        /// The grid builder sums G_Thickness+1 source pairs per cell, each pair one unit higher
        /// than the last, so 0 gives a single pair. The value is also part of the cache file name.
        /// </summary>
        public int G_Thickness { get; set; }
        /// <summary>
        /// For layer 0 the builder puts the upper source of the pair at this value plus 0.2 and the
        /// lower one at this value minus 0.2. The constructor overwrites this default with its
        /// integer argument when it accepts the image.
        /// </summary>
        public float G_Distance { get; set; } = 3f;
        public int G_X_Registration { get; set; } = 1;
        public int G_Y_Registration { get; set; } = 1;
        /// <summary>
        /// Holds the builder's .dat and .lck files. The absolute data path is also written inside
        /// each data file and compared on read, so a cache file copied to another directory does
        /// not match and is rebuilt.
        /// </summary>
        public string PathToCache { get; set; } = System.IO.Path.GetTempPath();
        public string G_SaveName { get; set; } = "Project";
        public string PathToProject01 { get; set; } = System.IO.Path.GetTempPath();
        public string PathToProject02 { get; set; } = System.IO.Path.GetTempPath();
        public string PathToProject03 { get; set; } = System.IO.Path.GetTempPath();
        public string AllRightsReserved { get; } = " Pic2Mag FieldCalc3d Library v1.09 , All Rights Reserved, Sam Example 07/17/2020 , (planck time)*(ampere)/((elementary charge)*(fine structure constant)^(coth(7^(19/49)/pi^4)/4))=1 , thank you god from this unworthy vessel. amen ";

        public bool FieldCalculated { get; set; } = false;
        public bool IsopotentialsCalculated { get; set; } = false;
        public bool StandardVectorsCalculated { get; set; } = false;
        public bool ScalarFieldCalculated { get; set; } = false;
        public bool ComboPlotCalculated { get; set; } = false;
        /// <summary>
        /// Set only by the constructor. It is true when the image passed its size checks and the
        /// buffers were allocated; otherwise those buffers are null, so test it before using them.
        /// </summary>
        public bool ValidInput { get; private set; } = false;
        public bool Enableprocessing { get; set; } = true;
        /// <summary>
        /// Written as the first Int32 of every cache file and compared on read, so a file whose
        /// first value differs is ignored and rebuilt.
        /// </summary>
        private readonly int pixwin = 1280;
        /// <summary>
        /// Side length of the grid: the builder walks indices 0 to 2563 on both axes with three
        /// components each. The array passed in must therefore be at least 2564×2564×3, and a cache
        /// file holds 6,574,096 × 3 = 19,722,288 floats, about 79 MB.
        /// </summary>
        private readonly int masterframe = 2564;
        /// <summary>
        /// Subtracted from each index so that, with offset 0, index 1281 maps to 0; index 0 then
        /// gives −1281 and index 2563 gives 1282.
        /// </summary>
        private readonly float halfmasterframe = 1281.0f;
        /// <summary>
        /// Counts one-second sleeps, not milliseconds. A waiter starts deleting a stale lock only
        /// after more than 7000 sleeps, a little under two hours.
        /// </summary>
        private readonly int lockfiletimeout = 7000;
        /// <summary>
        /// These start at the opposite ends of the float range, so every finite float is at most
        /// cmin's start and at least cmax's start.
        /// </summary>
        private float cmax = float.MinValue;
        private float cmin = float.MaxValue;
        /// <summary>
        /// These stay 1280 until the constructor stores an accepted image's sizes; after a
        /// rejection they keep 1280 even though no buffer exists.
        /// </summary>
        private int G_inputlenghtx = 1280;
        private int G_inputlenghty = 1280;
        System.Random _random = new Random();
        public byte Progressnumberofthreads { get; private set; } = 0;
        public byte Progressindicator01 { get; private set; } = 0;
        public byte Progressindicator02 { get; private set; } = 0;
        public byte Progressindicator03 { get; private set; } = 0;
        public byte Progressindicator04 { get; private set; } = 0;
        public byte Progressindicator05 { get; private set; } = 0;
        public byte Progressindicator06 { get; private set; } = 0;
        public byte Progressindicator07 { get; private set; } = 0;
        public byte Progressindicator08 { get; private set; } = 0;
        public byte Progressindicator09 { get; private set; } = 0;
        public byte Progressindicator10 { get; private set; } = 0;
        public byte Progressindicator11 { get; private set; } = 0;
        public byte Progressindicator12 { get; private set; } = 0;
        public byte Progressindicator13 { get; private set; } = 0;
        public byte Progressindicator14 { get; private set; } = 0;
        public byte Progressindicator15 { get; private set; } = 0;
        public byte Progressindicator16 { get; private set; } = 0;
        /// <summary>
        /// Raised by one when this instance starts a cache build for a nonzero cube and lowered
        /// when that build ends or fails, so it is nonzero only while such a build runs here.
        /// </summary>
        public short Makinglibrary { get; private set; } = 0;
        public byte Progressnumberofsteps { get; } = 3;
        /// <summary>
        /// Seven Int16 values per row, and the existing labels name the first twelve rows. From row
        /// 12 on, even rows have 1 as their fourth value and odd rows −1, matching the up/down
        /// pattern of the labelled rows. The sixth value rises by one with each even/odd pair, from
        /// 0 up to 179.
        /// </summary>
        private readonly Int16[,] G_colorarray = new Int16[,]
        {
                { 0, 0, 255, 1, 1, 0, 0 },          //0 blue up 
                { 255, 0, 0, -1, 1, 0, 0 },         //1 red down 
                { 0, 255, 0, 1, 2, 270, 0 },        //2 lime up 
                { 0, 255, 255, -1, 2, 270, 0 },     //3 aqua down
                { 255, 255, 128, 1, 2, 0, 0 },      //4 buff up 
                { 0, 128, 64, -1, 2, 0, 0 },        //5 teal down 
                { 255, 128, 255, 1, 2, 315, 0 },    //6 fuchsia up 
                { 128, 0, 255, -1, 2, 315, 0 },     //7 purple down 
                { 255, 128, 0, 1, 2, 45, 0 },       //8 orange up
                { 128, 64, 0, -1, 2, 45, 0 },       //9 brown down
                { 255, 0, 128, 1, 3, 0, 0 },        //10 crimson up
                { 128, 0, 128, -1, 3, 0, 0 },       //11 maroon down
                { 1,100,1,1,2,0,0 },  //12
                { 181,100,1,-1,2,0,0 },  //13
                { 2,100,1,1,2,1,0 },  //14
                { 182,100,1,-1,2,1,0 },  //15
                { 3,100,1,1,2,2,0 },  //16
                { 183,100,1,-1,2,2,0 },  //17
                { 4,100,1,1,2,3,0 },  //18
                { 184,100,1,-1,2,3,0 },  //19
                { 5,100,1,1,2,4,0 },  //20
                { 185,100,1,-1,2,4,0 },  //21
                { 6,100,1,1,2,5,0 },  //22
                { 186,100,1,-1,2,5,0 },  //23
                { 7,100,1,1,2,6,0 },  //24
                { 187,100,1,-1,2,6,0 },  //25
                { 8,100,1,1,2,7,0 },  //26
                { 188,100,1,-1,2,7,0 },  //27
                { 9,100,1,1,2,8,0 },  //28
                { 189,100,1,-1,2,8,0 },  //29
                { 10,100,1,1,2,9,0 },  //30
                { 190,100,1,-1,2,9,0 },  //31
                { 11,100,1,1,2,10,0 },  //32
                { 191,100,1,-1,2,10,0 },  //33
                { 12,100,1,1,2,11,0 },  //34
                { 192,100,1,-1,2,11,0 },  //35
                { 13,100,1,1,2,12,0 },  //36
                { 193,100,1,-1,2,12,0 },  //37
                { 14,100,1,1,2,13,0 },  //38
                { 194,100,1,-1,2,13,0 },  //39
                { 15,100,1,1,2,14,0 },  //40
                { 195,100,1,-1,2,14,0 },  //41
                { 16,100,1,1,2,15,0 },  //42
                { 196,100,1,-1,2,15,0 },  //43
                { 17,100,1,1,2,16,0 },  //44
                { 197,100,1,-1,2,16,0 },  //45
                { 18,100,1,1,2,17,0 },  //46
                { 198,100,1,-1,2,17,0 },  //47
                { 19,100,1,1,2,18,0 },  //48
                { 199,100,1,-1,2,18,0 },  //49
                { 20,100,1,1,2,19,0 },  //50
                { 200,100,1,-1,2,19,0 },  //51
                { 21,100,1,1,2,20,0 },  //52
                { 201,100,1,-1,2,20,0 },  //53
                { 22,100,1,1,2,21,0 },  //54
                { 202,100,1,-1,2,21,0 },  //55
                { 23,100,1,1,2,22,0 },  //56
                { 203,100,1,-1,2,22,0 },  //57
                { 24,100,1,1,2,23,0 },  //58
                { 204,100,1,-1,2,23,0 },  //59
                { 25,100,1,1,2,24,0 },  //60
                { 205,100,1,-1,2,24,0 },  //61
                { 26,100,1,1,2,25,0 },  //62
                { 206,100,1,-1,2,25,0 },  //63
                { 27,100,1,1,2,26,0 },  //64
                { 207,100,1,-1,2,26,0 },  //65
                { 28,100,1,1,2,27,0 },  //66
                { 208,100,1,-1,2,27,0 },  //67
                { 29,100,1,1,2,28,0 },  //68
                { 209,100,1,-1,2,28,0 },  //69
                { 30,100,1,1,2,29,0 },  //70
                { 210,100,1,-1,2,29,0 },  //71
                { 31,100,1,1,2,30,0 },  //72
                { 211,100,1,-1,2,30,0 },  //73
                { 32,100,1,1,2,31,0 },  //74
                { 212,100,1,-1,2,31,0 },  //75
                { 33,100,1,1,2,32,0 },  //76
                { 213,100,1,-1,2,32,0 },  //77
                { 34,100,1,1,2,33,0 },  //78
                { 214,100,1,-1,2,33,0 },  //79
                { 35,100,1,1,2,34,0 },  //80
                { 215,100,1,-1,2,34,0 },  //81
                { 36,100,1,1,2,35,0 },  //82
                { 216,100,1,-1,2,35,0 },  //83
                { 37,100,1,1,2,36,0 },  //84
                { 217,100,1,-1,2,36,0 },  //85
                { 38,100,1,1,2,37,0 },  //86
                { 218,100,1,-1,2,37,0 },  //87
                { 39,100,1,1,2,38,0 },  //88
                { 219,100,1,-1,2,38,0 },  //89
                { 40,100,1,1,2,39,0 },  //90
                { 220,100,1,-1,2,39,0 },  //91
                { 41,100,1,1,2,40,0 },  //92
                { 221,100,1,-1,2,40,0 },  //93
                { 42,100,1,1,2,41,0 },  //94
                { 222,100,1,-1,2,41,0 },  //95
                { 43,100,1,1,2,42,0 },  //96
                { 223,100,1,-1,2,42,0 },  //97
                { 44,100,1,1,2,43,0 },  //98
                { 224,100,1,-1,2,43,0 },  //99
                { 45,100,1,1,2,44,0 },  //100
                { 225,100,1,-1,2,44,0 },  //101
                { 46,100,1,1,2,45,0 },  //102
                { 226,100,1,-1,2,45,0 },  //103
                { 47,100,1,1,2,46,0 },  //104
                { 227,100,1,-1,2,46,0 },  //105
                { 48,100,1,1,2,47,0 },  //106
                { 228,100,1,-1,2,47,0 },  //107
                { 49,100,1,1,2,48,0 },  //108
                { 229,100,1,-1,2,48,0 },  //109
                { 50,100,1,1,2,49,0 },  //110
                { 230,100,1,-1,2,49,0 },  //111
                { 51,100,1,1,2,50,0 },  //112
                { 231,100,1,-1,2,50,0 },  //113
                { 52,100,1,1,2,51,0 },  //114
                { 232,100,1,-1,2,51,0 },  //115
                { 53,100,1,1,2,52,0 },  //116
                { 233,100,1,-1,2,52,0 },  //117
                { 54,100,1,1,2,53,0 },  //118
                { 234,100,1,-1,2,53,0 },  //119
                { 55,100,1,1,2,54,0 },  //120
                { 235,100,1,-1,2,54,0 },  //121
                { 56,100,1,1,2,55,0 },  //122
                { 236,100,1,-1,2,55,0 },  //123
                { 57,100,1,1,2,56,0 },  //124
                { 237,100,1,-1,2,56,0 },  //125
                { 58,100,1,1,2,57,0 },  //126
                { 238,100,1,-1,2,57,0 },  //127
                { 59,100,1,1,2,58,0 },  //128
                { 239,100,1,-1,2,58,0 },  //129
                { 60,100,1,1,2,59,0 },  //130
                { 240,100,1,-1,2,59,0 },  //131
                { 61,100,1,1,2,60,0 },  //132
                { 241,100,1,-1,2,60,0 },  //133
                { 62,100,1,1,2,61,0 },  //134
                { 242,100,1,-1,2,61,0 },  //135
                { 63,100,1,1,2,62,0 },  //136
                { 243,100,1,-1,2,62,0 },  //137
                { 64,100,1,1,2,63,0 },  //138
                { 244,100,1,-1,2,63,0 },  //139
                { 65,100,1,1,2,64,0 },  //140
                { 245,100,1,-1,2,64,0 },  //141
                { 66,100,1,1,2,65,0 },  //142
                { 246,100,1,-1,2,65,0 },  //143
                { 67,100,1,1,2,66,0 },  //144
                { 247,100,1,-1,2,66,0 },  //145
                { 68,100,1,1,2,67,0 },  //146
                { 248,100,1,-1,2,67,0 },  //147
                { 69,100,1,1,2,68,0 },  //148
                { 249,100,1,-1,2,68,0 },  //149
                { 70,100,1,1,2,69,0 },  //150
                { 250,100,1,-1,2,69,0 },  //151
                { 71,100,1,1,2,70,0 },  //152
                { 251,100,1,-1,2,70,0 },  //153
                { 72,100,1,1,2,71,0 },  //154
                { 252,100,1,-1,2,71,0 },  //155
                { 73,100,1,1,2,72,0 },  //156
                { 253,100,1,-1,2,72,0 },  //157
                { 74,100,1,1,2,73,0 },  //158
                { 254,100,1,-1,2,73,0 },  //159
                { 75,100,1,1,2,74,0 },  //160
                { 255,100,1,-1,2,74,0 },  //161
                { 76,100,1,1,2,75,0 },  //162
                { 255,100,1,-1,2,75,0 },  //163
                { 77,100,1,1,2,76,0 },  //164
                { 255,100,2,-1,2,76,0 },  //165
                { 78,100,1,1,2,77,0 },  //166
                { 255,100,3,-1,2,77,0 },  //167
                { 79,100,1,1,2,78,0 },  //168
                { 255,100,4,-1,2,78,0 },  //169
                { 80,100,1,1,2,79,0 },  //170
                { 255,100,5,-1,2,79,0 },  //171
                { 81,100,1,1,2,80,0 },  //172
                { 255,100,6,-1,2,80,0 },  //173
                { 82,100,1,1,2,81,0 },  //174
                { 255,100,7,-1,2,81,0 },  //175
                { 83,100,1,1,2,82,0 },  //176
                { 255,100,8,-1,2,82,0 },  //177
                { 84,100,1,1,2,83,0 },  //178
                { 255,100,9,-1,2,83,0 },  //179
                { 85,100,1,1,2,84,0 },  //180
                { 255,100,10,-1,2,84,0 },  //181
                { 86,100,1,1,2,85,0 },  //182
                { 255,100,11,-1,2,85,0 },  //183
                { 87,100,1,1,2,86,0 },  //184
                { 255,100,12,-1,2,86,0 },  //185
                { 88,100,1,1,2,87,0 },  //186
                { 255,100,13,-1,2,87,0 },  //187
                { 89,100,1,1,2,88,0 },  //188
                { 255,100,14,-1,2,88,0 },  //189
                { 90,100,1,1,2,89,0 },  //190
                { 255,100,15,-1,2,89,0 },  //191
                { 91,100,1,1,2,90,0 },  //192
                { 255,100,16,-1,2,90,0 },  //193
                { 92,100,1,1,2,91,0 },  //194
                { 255,100,17,-1,2,91,0 },  //195
                { 93,100,1,1,2,92,0 },  //196
                { 255,100,18,-1,2,92,0 },  //197
                { 94,100,1,1,2,93,0 },  //198
                { 255,100,19,-1,2,93,0 },  //199
                { 95,100,1,1,2,94,0 },  //200
                { 255,100,20,-1,2,94,0 },  //201
                { 96,100,1,1,2,95,0 },  //202
                { 255,100,21,-1,2,95,0 },  //203
                { 97,100,1,1,2,96,0 },  //204
                { 255,100,22,-1,2,96,0 },  //205
                { 98,100,1,1,2,97,0 },  //206
                { 255,100,23,-1,2,97,0 },  //207
                { 99,100,1,1,2,98,0 },  //208
                { 255,100,24,-1,2,98,0 },  //209
                { 100,100,1,1,2,99,0 },  //210
                { 255,100,25,-1,2,99,0 },  //211
                { 101,100,1,1,2,100,0 },  //212
                { 255,100,26,-1,2,100,0 },  //213
                { 102,100,1,1,2,101,0 },  //214
                { 255,100,27,-1,2,101,0 },  //215
                { 103,100,1,1,2,102,0 },  //216
                { 255,100,28,-1,2,102,0 },  //217
                { 104,100,1,1,2,103,0 },  //218
                { 255,100,29,-1,2,103,0 },  //219
                { 105,100,1,1,2,104,0 },  //220
                { 255,100,30,-1,2,104,0 },  //221
                { 106,100,1,1,2,105,0 },  //222
                { 255,100,31,-1,2,105,0 },  //223
                { 107,100,1,1,2,106,0 },  //224
                { 255,100,32,-1,2,106,0 },  //225
                { 108,100,1,1,2,107,0 },  //226
                { 255,100,33,-1,2,107,0 },  //227
                { 109,100,1,1,2,108,0 },  //228
                { 255,100,34,-1,2,108,0 },  //229
                { 110,100,1,1,2,109,0 },  //230
                { 255,100,35,-1,2,109,0 },  //231
                { 111,100,1,1,2,110,0 },  //232
                { 255,100,36,-1,2,110,0 },  //233
                { 112,100,1,1,2,111,0 },  //234
                { 255,100,37,-1,2,111,0 },  //235
                { 113,100,1,1,2,112,0 },  //236
                { 255,100,38,-1,2,112,0 },  //237
                { 114,100,1,1,2,113,0 },  //238
                { 255,100,39,-1,2,113,0 },  //239
                { 115,100,1,1,2,114,0 },  //240
                { 255,100,40,-1,2,114,0 },  //241
                { 116,100,1,1,2,115,0 },  //242
                { 255,100,41,-1,2,115,0 },  //243
                { 117,100,1,1,2,116,0 },  //244
                { 255,100,42,-1,2,116,0 },  //245
                { 118,100,1,1,2,117,0 },  //246
                { 255,100,43,-1,2,117,0 },  //247
                { 119,100,1,1,2,118,0 },  //248
                { 255,100,44,-1,2,118,0 },  //249
                { 120,100,1,1,2,119,0 },  //250
                { 255,100,45,-1,2,119,0 },  //251
                { 121,100,1,1,2,120,0 },  //252
                { 255,100,46,-1,2,120,0 },  //253
                { 122,100,1,1,2,121,0 },  //254
                { 255,100,47,-1,2,121,0 },  //255
                { 123,100,1,1,2,122,0 },  //256
                { 255,100,48,-1,2,122,0 },  //257
                { 124,100,1,1,2,123,0 },  //258
                { 255,100,49,-1,2,123,0 },  //259
                { 125,100,1,1,2,124,0 },  //260
                { 255,100,50,-1,2,124,0 },  //261
                { 126,100,1,1,2,125,0 },  //262
                { 255,100,51,-1,2,125,0 },  //263
                { 127,100,1,1,2,126,0 },  //264
                { 255,100,52,-1,2,126,0 },  //265
                { 128,100,1,1,2,127,0 },  //266
                { 255,100,53,-1,2,127,0 },  //267
                { 129,100,1,1,2,128,0 },  //268
                { 255,100,54,-1,2,128,0 },  //269
                { 130,100,1,1,2,129,0 },  //270
                { 255,100,55,-1,2,129,0 },  //271
                { 131,100,1,1,2,130,0 },  //272
                { 255,100,56,-1,2,130,0 },  //273
                { 132,100,1,1,2,131,0 },  //274
                { 255,100,57,-1,2,131,0 },  //275
                { 133,100,1,1,2,132,0 },  //276
                { 255,100,58,-1,2,132,0 },  //277
                { 134,100,1,1,2,133,0 },  //278
                { 255,100,59,-1,2,133,0 },  //279
                { 135,100,1,1,2,134,0 },  //280
                { 255,100,60,-1,2,134,0 },  //281
                { 136,100,1,1,2,135,0 },  //282
                { 255,100,61,-1,2,135,0 },  //283
                { 137,100,1,1,2,136,0 },  //284
                { 255,100,62,-1,2,136,0 },  //285
                { 138,100,1,1,2,137,0 },  //286
                { 255,100,63,-1,2,137,0 },  //287
                { 139,100,1,1,2,138,0 },  //288
                { 255,100,64,-1,2,138,0 },  //289
                { 140,100,1,1,2,139,0 },  //290
                { 255,100,65,-1,2,139,0 },  //291
                { 141,100,1,1,2,140,0 },  //292
                { 255,100,66,-1,2,140,0 },  //293
                { 142,100,1,1,2,141,0 },  //294
                { 255,100,67,-1,2,141,0 },  //295
                { 143,100,1,1,2,142,0 },  //296
                { 255,100,68,-1,2,142,0 },  //297
                { 144,100,1,1,2,143,0 },  //298
                { 255,100,69,-1,2,143,0 },  //299
                { 145,100,1,1,2,144,0 },  //300
                { 255,100,70,-1,2,144,0 },  //301
                { 146,100,1,1,2,145,0 },  //302
                { 255,100,71,-1,2,145,0 },  //303
                { 147,100,1,1,2,146,0 },  //304
                { 255,100,72,-1,2,146,0 },  //305
                { 148,100,1,1,2,147,0 },  //306
                { 255,100,73,-1,2,147,0 },  //307
                { 149,100,1,1,2,148,0 },  //308
                { 255,100,74,-1,2,148,0 },  //309
                { 150,100,1,1,2,149,0 },  //310
                { 255,100,75,-1,2,149,0 },  //311
                { 151,100,1,1,2,150,0 },  //312
                { 255,100,76,-1,2,150,0 },  //313
                { 152,100,1,1,2,151,0 },  //314
                { 255,100,77,-1,2,151,0 },  //315
                { 153,100,1,1,2,152,0 },  //316
                { 255,100,78,-1,2,152,0 },  //317
                { 154,100,1,1,2,153,0 },  //318
                { 255,100,79,-1,2,153,0 },  //319
                { 155,100,1,1,2,154,0 },  //320
                { 255,100,80,-1,2,154,0 },  //321
                { 156,100,1,1,2,155,0 },  //322
                { 255,100,81,-1,2,155,0 },  //323
                { 157,100,1,1,2,156,0 },  //324
                { 255,100,82,-1,2,156,0 },  //325
                { 158,100,1,1,2,157,0 },  //326
                { 255,100,83,-1,2,157,0 },  //327
                { 159,100,1,1,2,158,0 },  //328
                { 255,100,84,-1,2,158,0 },  //329
                { 160,100,1,1,2,159,0 },  //330
                { 255,100,85,-1,2,159,0 },  //331
                { 161,100,1,1,2,160,0 },  //332
                { 255,100,86,-1,2,160,0 },  //333
                { 162,100,1,1,2,161,0 },  //334
                { 255,100,87,-1,2,161,0 },  //335
                { 163,100,1,1,2,162,0 },  //336
                { 255,100,88,-1,2,162,0 },  //337
                { 164,100,1,1,2,163,0 },  //338
                { 255,100,89,-1,2,163,0 },  //339
                { 165,100,1,1,2,164,0 },  //340
                { 255,100,90,-1,2,164,0 },  //341
                { 166,100,1,1,2,165,0 },  //342
                { 255,100,91,-1,2,165,0 },  //343
                { 167,100,1,1,2,166,0 },  //344
                { 255,100,92,-1,2,166,0 },  //345
                { 168,100,1,1,2,167,0 },  //346
                { 255,100,93,-1,2,167,0 },  //347
                { 169,100,1,1,2,168,0 },  //348
                { 255,100,94,-1,2,168,0 },  //349
                { 170,100,1,1,2,169,0 },  //350
                { 255,100,95,-1,2,169,0 },  //351
                { 171,100,1,1,2,170,0 },  //352
                { 255,100,96,-1,2,170,0 },  //353
                { 172,100,1,1,2,171,0 },  //354
                { 255,100,97,-1,2,171,0 },  //355
                { 173,100,1,1,2,172,0 },  //356
                { 255,100,98,-1,2,172,0 },  //357
                { 174,100,1,1,2,173,0 },  //358
                { 255,100,99,-1,2,173,0 },  //359
                { 175,100,1,1,2,174,0 },  //360
                { 255,100,100,-1,2,174,0 },  //361
                { 176,100,1,1,2,175,0 },  //362
                { 255,100,101,-1,2,175,0 },  //363
                { 177,100,1,1,2,176,0 },  //364
                { 255,100,102,-1,2,176,0 },  //365
                { 178,100,1,1,2,177,0 },  //366
                { 255,100,103,-1,2,177,0 },  //367
                { 179,100,1,1,2,178,0 },  //368
                { 255,100,104,-1,2,178,0 },  //369
                { 180,100,1,1,2,179,0 },  //370
                { 255,100,105,-1,2,179,0 }  //371
        };
        /// <summary>
        /// Accepts only a three-channel array whose first two sizes are both even and between 50
        /// and 1280. Any other array leaves every field except ValidInput at its default.
        /// </summary>
        public Pic2Mag(Byte[,,] inputimage, int distance, int thickness)
        {
            int lengthx, lengthy, channels;
            lengthx = inputimage.GetLength(0);
            lengthy = inputimage.GetLength(1);
            channels = inputimage.GetLength(2);
            // Example: 640×480×3 passes. 1281 fails because it is odd, 1282 and 48 fail because
            // they are out of range, and 640×480×4 fails on its channel count.
            if (lengthx % 2 == 0 && lengthy % 2 == 0 && lengthx > 48 && lengthx < 1282 &&
                lengthy > 48 && lengthy < 1282 && channels == 3 && ValidInput == false)
            {
                G_Thickness = thickness;
                // The int becomes a float, so a freshly built instance always has a whole-number
                // distance.
                G_Distance = distance;
                G_inputlenghtx = lengthx;
                G_inputlenghty = lengthy;
                // Keeps a reference to the caller's array rather than a copy, so later changes the
                // caller makes to it show here.
                G_inputimage00 = inputimage;
                // Every output shares the input's x and y sizes and starts zeroed, as new .NET
                // arrays do.
                G_finishimage01 = new float[lengthx, lengthy, 3];
                G_magimage01 = new Byte[lengthx, lengthy, 3];
                G_contourimage01 = new Byte[lengthx, lengthy, 3];
                G_comboplot01 = new Byte[lengthx, lengthy, 3];
                G_comboplot02 = new Byte[lengthx, lengthy, 3];
                G_scalarfield = new float[lengthx, lengthy];
                ValidInput = true;
                Enableprocessing = true;
            }
            else
            {
                // Only ValidInput is set here. G_Thickness stays 0, G_Distance stays 3, the sizes
                // stay 1280, and every image buffer stays null.
                ValidInput = false;
            }
        }

        /// <summary>
        /// Fills unitgrid01, indexed [i, j, component], either from a matching cache file or by
        /// computing it. cube sets a square of (2·cube+1)² shifted source positions. Only a nonzero
        /// cube creates a lock or writes a cache file, but cube 0 still loads a matching file if
        /// one exists under its name. A negative cube runs no offsets and leaves the grid zero, and
        /// that zero grid is still cached under its own name.
        /// </summary>
        private void cube_createunitgriddat_northsouth01(float[,,] unitgrid01, int cube)
        {
            int i, j, k, l;
            float u, v, w, t, ax, ay, az, bx, by, bz, bigr, r2;
            int s;
            String datfile;
            String lockfile;
            string header;
            bool valid;
            valid = true;
            u = 0.0f; v = 0.0f; w = 0.0f; t = 0.0f;
            ax = 0.0f; ay = 0.0f; az = 0.0f; bx = 0.0f; by = 0.0f; bz = 0.0f;
            r2 = 0.0f;
            // Example: G_Distance 3, G_Thickness 2 and cube 1 give Pic2Mag_Z5003_5002_101000.dat.
            // The (int) cast truncates, so a distance of 3.9 shares that name. The lock name
            // differs only in its extension.
            datfile = "Pic2Mag_Z" + Convert.ToString((int)G_Distance + 5000) + "_" + Convert.ToString(G_Thickness + 5000) + "_" + Convert.ToString(100000 + cube * 1000) + ".dat";
            lockfile = "Pic2Mag_Z" + Convert.ToString((int)G_Distance + 5000) + "_" + Convert.ToString(G_Thickness + 5000) + "_" + Convert.ToString(100000 + cube * 1000) + ".lck";
            header = "";
            // Both names become absolute paths under PathToCache. The absolute data path is the
            // string later written into the file's header and compared against it on read.
            datfile = System.IO.Path.GetFullPath(System.IO.Path.Combine(PathToCache, datfile));
            lockfile = System.IO.Path.GetFullPath(System.IO.Path.Combine(PathToCache, lockfile));
            // Here k counts wait passes; the build loops below reuse it as an offset.
            k = 0;
            // The lock belongs to a build in progress, so this loop sleeps one second per pass
            // until the lock file is gone.
            if (System.IO.File.Exists(lockfile))
            {
                do
                {
                    System.Threading.Thread.Sleep(1000);
                    // After more than lockfiletimeout passes, each further pass tries to delete
                    // the lock and its data file. A delete that throws is ignored and simply tried
                    // again on the next pass.
                    if (k++ > lockfiletimeout)
                    {
                        try
                        {
                            System.IO.File.Delete(lockfile);
                            System.IO.File.Delete(datfile);
                        }
                        catch { }
                    }
                } while (System.IO.File.Exists(lockfile));
            }
            if (System.IO.File.Exists(datfile))
            {
                using (System.IO.BinaryReader bin = new System.IO.BinaryReader(System.IO.File.Open(datfile, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read)))
                {
                    // An empty or truncated file makes these reads throw EndOfStreamException, and
                    // nothing in this method catches it before the build stage.
                    l = bin.ReadInt32();
                    header = bin.ReadString();
                    // If the marker or the stored path does not match, unitgrid01 is left
                    // untouched here and control falls through to a rebuild that overwrites the
                    // file.
                    if (l == pixwin && header == datfile)
                    {
                        // The read order is i, then j, then components 0 to 2, matching the writer
                        // below; changing one side alone would misread every cached grid.
                        for (i = 0; i < masterframe; i++)
                        {
                            for (j = 0; j < masterframe; j++)
                            {
                                unitgrid01[i, j, 0] = bin.ReadSingle();
                                unitgrid01[i, j, 1] = bin.ReadSingle();
                                unitgrid01[i, j, 2] = bin.ReadSingle();
                            }
                        }
                    }
                    bin.Close();
                }
                if (l == pixwin && header == datfile)
                {
                    return;
                }
            }
            // The lock file holds its own path as a string, but waiters test only whether it
            // exists.
            if (cube != 0)
            {
                using (System.IO.BinaryWriter bin = new System.IO.BinaryWriter(System.IO.File.Open(lockfile, System.IO.FileMode.Create)))
                {
                    bin.Write(lockfile);
                    bin.Close();
                }
            }
            if (cube != 0)
            { Makinglibrary++; }
            // A build that fails, such as on a full disk, gives up its lock, its count and its
            // partial data file, as a timed-out builder does above, so no later caller waits on it.
            try
            {
            // The loops below only add into each cell, and the caller's array may still hold
            // earlier contents, so it is cleared first.
            for (i = 0; i < masterframe; i++)
            {
                for (j = 0; j < masterframe; j++)
                {
                    unitgrid01[i, j, 0] = 0.0f;
                    unitgrid01[i, j, 1] = unitgrid01[i, j, 0];
                    unitgrid01[i, j, 2] = unitgrid01[i, j, 0];
                }
            }
            // Example: cube 1 runs k and l over −1, 0 and 1, nine offsets, each a full pass over
            // the grid. With G_Thickness 0 that is 9 × 6,574,096 ≈ 59.2 million cell updates, and
            // the cost grows with (2·cube+1)² and with G_Thickness+1.
            for (k = -cube; k < cube + 1; k++)
            {
                for (l = -cube; l < cube + 1; l++)
                {
                    for (i = 0; i < masterframe; i++)
                    {
                        for (j = 0; j < masterframe; j++)
                        {
                            // The cell with u = 0 is i = 1281 − k, so each offset moves the source
                            // centre. Summing over k and l adds up the fields of a square of
                            // centres rather than averaging them, so values grow with the number
                            // of offsets.
                            u = (float)i - (halfmasterframe) + (float)k;
                            v = (float)j - (halfmasterframe) + (float)l;
                            // r2 serves both sources of every layer, because only their heights
                            // differ.
                            r2 = (u * u + v * v);
                            for (s = 0; s < G_Thickness + 1; s++)
                            {
                                // Every layer s adds a pair of point sources 0.4 apart, at heights
                                // G_Distance+0.2+s and G_Distance−0.2+s, and the cell gets their
                                // difference. Example at u = v = 0, G_Distance 3, s 0: az = 1/3.2²
                                // ≈ 0.0977 and bz = 1/2.8² ≈ 0.1276, so z gains about −0.0299.
                                w = G_Distance + 0.2f + s;
                                bigr = G_Distance - 0.2f + s;
                                // t is the squared distance d². Multiplying by √t and inverting
                                // gives 1/d³, so (u, v, w)·t has length 1/d².
                                t = r2 + w * w;
                                // t can be zero only when r2 is 0 and the height is 0. With a
                                // whole-number G_Distance neither height can be 0, since every
                                // height ends in ±0.2.
                                if (t != 0)
                                {
                                    // Resetting here lets a layer that follows a skipped one count
                                    // again.
                                    if (!valid)
                                    {
                                        valid = true;
                                    }
                                    t = 1.0f / (t * (float)Math.Sqrt((double)t));
                                    ax = u * t;
                                    ay = v * t;
                                    az = w * t;
                                }
                                else
                                {
                                    valid = false;
                                    ax = 0;
                                    ay = ax;
                                    az = ax;
                                }
                                t = r2 + bigr * bigr;
                                if (t != 0)
                                {
                                    t = 1.0f / (t * (float)Math.Sqrt((double)t));
                                    bx = u * t;
                                    by = v * t;
                                    bz = bigr * t;
                                }
                                else
                                {
                                    valid = false;
                                    bx = 0;
                                    by = bx;
                                    bz = bx;
                                }
                                // A pair is added only when both distances were nonzero. A skipped
                                // pair still leaves the cell with what the other layers and
                                // offsets added.
                                if (valid)
                                {
                                    unitgrid01[i, j, 0] = ax - bx + unitgrid01[i, j, 0];
                                    unitgrid01[i, j, 1] = ay - by + unitgrid01[i, j, 1];
                                    unitgrid01[i, j, 2] = az - bz + unitgrid01[i, j, 2];
                                }
                            }
                        }
                    }
                }
            }

            // FileMode.Create truncates any older or mismatched file of the same name before the
            // new grid is written.
            if (cube != 0)
            {
                using (System.IO.BinaryWriter bin = new System.IO.BinaryWriter(System.IO.File.Open(datfile, System.IO.FileMode.Create)))
                {

                    // The marker and then the absolute path must come first, in this order,
                    // because the reader checks them before reading the grid.
                    bin.Write(pixwin);
                    bin.Write(datfile);
                    for (i = 0; i < masterframe; i++)
                    {
                        for (j = 0; j < masterframe; j++)
                        {
                            bin.Write(unitgrid01[i, j, 0]);
                            bin.Write(unitgrid01[i, j, 1]);
                            bin.Write(unitgrid01[i, j, 2]);
                        }
                    }
                    // These three strings follow the grid. The reader stops after the grid and
                    // never reads them, so they do not affect a cache hit.
                    bin.Write("    Pic2Mag FieldCalc Version 1.03, All Rights Reserved, Sam Example 08/17/2019    ");
                    bin.Write("    (planck time)*(ampere)/((elementary charge)*(fine structure constant)^(coth(7^(19/49)/pi^4)/4))=1    ");
                    bin.Write("    thank you god from this unworthy vessel. amen    ");
                    bin.Close();
                }
                // The lock goes only after the data file is closed, so a waiter that sees it
                // vanish finds a complete file. The delete is retried every 300 ms until the file
                // is gone.
                while (System.IO.File.Exists(lockfile))
                {
                    System.IO.File.Delete(lockfile);
                    System.Threading.Thread.Sleep(300);
                }
            }
            if (cube != 0)
            {
                // Reached only on success; the catch below makes the same decrement on failure, so
                // each increment is undone exactly once.
                Makinglibrary--;
            }
            }
            catch
            {
                if (cube != 0)
                {
                    Makinglibrary--;
                    try
                    {
                        System.IO.File.Delete(lockfile);
                        System.IO.File.Delete(datfile);
                    }
                    catch { }
                }
                // A bare throw passes the original exception and its stack trace to the caller
                // after the cleanup.
                throw;
            }
        }
    }
}
