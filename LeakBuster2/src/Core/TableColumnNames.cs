/*
 * Static store of column names and numeric tables made of two rectangular double matrices, 128
 * column-name strings and eight string arrays. The whole process shares them, and each one stays
 * null until assigned.
 */
namespace LeakBuster2.Core
{
	internal static class TableColumnNames
	{
		/// <summary>
		/// double[,] is rectangular, so every row has the same length; elements are read as
		/// Matrix1[row, col], with GetLength(0) giving the row count and GetLength(1) the column
		/// count. Reading before assignment throws NullReferenceException.
		/// </summary>
		internal static double[,] Matrix1;

		internal static double[,] Matrix2;

		/// <summary>
		/// Column names are mutable static fields, not constants, so a value assigned at run time
		/// is what every later reader gets, and code that reads before the assignment gets null.
		/// </summary>
		public static string Column1;

		public static string Column2;

		public static string Column3;

		public static string Column4;

		public static string Column5;

		public static string Column6;

		public static string Column7;

		public static string Column8;

		public static string Column9;

		public static string Column10;

		public static string Column11;

		public static string Column12;

		public static string Column13;

		public static string Column14;

		public static string Column15;

		public static string Column16;

		/// <summary>
		/// The ColumnSet fields hold array references, so assigning one to another makes both name
		/// the same array, and changing an element through one shows through the other.
		/// </summary>
		public static string[] ColumnSet1;

		public static string[] ColumnSet2;

		public static string[] ColumnSet3;

		public static string[] ColumnSet4;

		/// <summary>
		/// Column17 to Column24 continue the numbering after ColumnSet4, so the numbers follow
		/// declaration order only.
		/// </summary>
		public static string Column17;

		public static string Column18;

		public static string Column19;

		public static string Column20;

		public static string Column21;

		public static string Column22;

		public static string Column23;

		public static string Column24;

		public static string[] ColumnSet5;

		public static string[] ColumnSet6;

		public static string Column25;

		public static string Column26;

		public static string Column27;

		public static string Column28;

		public static string Column29;

		public static string Column30;

		public static string Column31;

		public static string Column32;

		public static string Column33;

		public static string Column34;

		public static string Column35;

		public static string Column36;

		public static string Column37;

		public static string Column38;

		public static string Column39;

		public static string Column40;

		public static string Column41;

		public static string Column42;

		public static string Column43;

		public static string Column44;

		public static string Column45;

		public static string Column46;

		public static string Column47;

		public static string Column48;

		public static string Column49;

		public static string Column50;

		public static string Column51;

		public static string Column52;

		public static string Column53;

		public static string Column54;

		public static string Column55;

		public static string Column56;

		public static string Column57;

		public static string Column58;

		public static string Column59;

		public static string Column60;

		public static string Column61;

		public static string Column62;

		public static string Column63;

		public static string Column64;

		public static string Column65;

		public static string Column66;

		public static string Column67;

		public static string Column68;

		public static string Column69;

		public static string Column70;

		public static string Column71;

		public static string Column72;

		public static string Column73;

		public static string Column74;

		public static string Column75;

		public static string Column76;

		public static string Column77;

		public static string Column78;

		public static string Column79;

		public static string Column80;

		public static string Column81;

		public static string Column82;

		public static string Column83;

		public static string Column84;

		public static string Column85;

		public static string Column86;

		public static string Column87;

		public static string Column88;

		public static string Column89;

		public static string Column90;

		public static string Column91;

		public static string Column92;

		public static string Column93;

		public static string Column94;

		public static string Column95;

		public static string Column96;

		public static string Column97;

		public static string Column98;

		public static string Column99;

		public static string Column100;

		public static string Column101;

		public static string Column102;

		public static string Column103;

		public static string Column104;

		public static string Column105;

		public static string Column106;

		public static string Column107;

		public static string Column108;

		public static string Column109;

		public static string Column110;

		public static string Column111;

		public static string Column112;

		public static string Column113;

		public static string Column114;

		public static string Column115;

		public static string Column116;

		public static string Column117;

		public static string Column118;

		public static string Column119;

		public static string Column120;

		public static string Column121;

		public static string Column122;

		public static string Column123;

		public static string Column124;

		public static string Column125;

		public static string Column126;

		public static string Column127;

		public static string Column128;

		/// <summary>
		/// ColumnSet7 and ColumnSet8 are separate array references from the single Column fields,
		/// so assigning Column1 does not change any element of an array.
		/// </summary>
		public static string[] ColumnSet7;

		public static string[] ColumnSet8;
	}
}
