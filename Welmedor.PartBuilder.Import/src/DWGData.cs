/*
 * Two enumerations that number drawing entity kinds and dimension text kinds as integer codes.
 */
namespace Welmedor.PartBuilder.Import
{
	using System;
	using System.Data.SQLite;
	using System.Windows.Forms;
	using ZWCAD;

	internal enum EntityTypeEnum
	{
        /// <summary>
        /// Values count up from Line = 1, so Circle is 2, Arc is 3 and ChildPart is 27; an integer
        /// 0 matches no named member.
        /// </summary>
        Line=1,
        Circle,
        Arc,
        Ellipse,
        Polyline2D,
        Polyline3D,
        Text,
        Mtext,
        Attribute,
        BlockDefine,
        Insert,
        Group,
        Hatch,
        DimLeader,
        DimRotated,
        DimAligned,
        DimDiametric,
        DimRadial,
        Dim3PointAngular,
        Dim2LineAngular,
        DimOrdinate,
        Move,
        PolarArray,
        RectArray,
        Rotate,
        Mirror,
        ChildPart
	}

	internal enum DIMTEXTTYPE
	{
		/// <summary>
		/// Values are set explicitly from 0 to 9, so LENGTH_TEXT is the enum's default value.
		/// </summary>
		LENGTH_TEXT = 0,
		DIAMETTRIC_TEXT = 1,
		RADIAL_TEXT = 2,
		LWDIAMETTRIC_TEXT = 3,
		BALLDIAM_TEXT = 4,
		SAMBLE_TEXT = 5,
		ANGLE_TEXT = 6,
		ARCLENGTH_TEXT = 7,
		ORDINATE_TEXT = 8,
		OTHERTEXT_TEXT = 9
	};
}
