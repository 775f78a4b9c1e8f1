/*
 * Numbers the kinds of drawing entities and operations from 1 to 27, covering geometry, text,
 * blocks, groups, hatches, dimensions, moves, arrays, rotation, mirroring and child parts; no
 * member is 0, so a default-valued variable matches none of them.
 */
using System;

namespace Welmedor.PartBuilder.Ctrl.Entity
{
    public enum EntityTypeEnum
    {
        Line = 1,
        Circle = 2,
        Arc = 3,
        Ellipse = 4,
        Polyline2D = 5,
        Polyline3D = 6,
        Text = 7,
        Mtext = 8,
        Attribute = 9,
        BlockDefine = 10,
        Insert = 11,
        Group = 12,
        Hatch = 13,
        DimLeader = 14,
        DimRotated = 15,
        DimAligned = 16,
        DimDiametric = 17,
        DimRadial = 18,
        Dim3PointAngular = 19,
        Dim2LineAngular = 20,
        DimOrdinate = 21,
        Move = 22,
        PolarArray = 23,
        RectArray = 24,
        Rotate = 25,
        Mirror = 26,
        ChildPart = 27,
    }
}
