internal partial class Module1
{
    // native tree node layout: left, parent, right, colour/nil flags, value
    const int TreeNodeParentOffset = 8;
    /// <summary>
    /// Byte offset of the right-child pointer inside a node: mapRightmost and setRightmost add it
    /// to the head node pointer and return the address of that slot, so a caller can read it or
    /// overwrite it.
    /// </summary>
    const int TreeNodeRightOffset = 16;
    /// <summary>
    /// Element data begins 32 bytes into a node, after left (0), parent (8), right (16) and the
    /// flag bytes at 24. For a node starting at byte p, every iterator value accessor below returns
    /// p + 32.
    /// </summary>
    const int TreeNodeValueOffset = 32;
    /// <summary>
    /// allocateMapNodes multiplies the node count by this size. For example, 3 nodes need 144 bytes
    /// and 100 nodes need 4800 bytes.
    /// </summary>
    const ulong TreeNodeSize = 48ul;
    /// <summary>
    /// Largest count whose product with the 48-byte node size still fits in a ulong: 48 × this
    /// value is 18446744073709551600. One more node would wrap past ulong.MaxValue, so
    /// allocateMapNodes checks the count against this value before trusting the product.
    /// </summary>
    const ulong TreeNodeMaxCount = 384307168202282325ul;
    const ulong BigAllocationSize = 4096ul;
    /// <summary>
    /// Value that moveMemoryChecked writes to errno and returns when the destination or the source
    /// pointer is null.
    /// </summary>
    const int ErrorInvalidArgument = 22;
    /// <summary>
    /// Value that moveMemoryChecked writes to errno and returns when the destination holds fewer
    /// bytes than the source.
    /// </summary>
    const int ErrorOutOfRange = 34;

    // default custom context / geometry / draw callbacks
    internal static unsafe bool customContextQuery(AsdkCustomContext* context)
    {
        // Reports false without reading the context pointer, so a null context is accepted.
        return false;
    }
    /// <summary>
    /// Empty body: nothing is read from or released through the geometry pointer here.
    /// </summary>
    internal static unsafe void destroyWorldGeometry(ZcGiWorldGeometry* geometry)
    {
    }
    internal static unsafe void destroyGeometry(ZcGiGeometry* geometry)
    {
    }
    /// <summary>
    /// This callback and the ones down to customEdge ignore every argument and return false. None
    /// of them dereferences its pointers, so null arrays or geometry are accepted.
    /// </summary>
    internal static unsafe bool customPolyline(AsdkCustomWorldGeometry* geometry, ZcGiPolyline* polylineObj)
    {
        return false;
    }
    internal static unsafe bool customPolyPolyline(AsdkCustomWorldGeometry* geometry, uint nbPolylines, ZcGiPolyline* pPolylines)
    {
        return false;
    }
    /// <summary>
    /// The count arguments are never compared with the arrays, so a mismatched count has no effect
    /// here.
    /// </summary>
    internal static unsafe bool customPolyPolygon(AsdkCustomWorldGeometry* geometry, uint numPolygonIndices, uint* numPolygonPositions, ZcGePoint3d* polygonPositions, uint* numPolygonPoints, ZcGePoint3d* polygonPoints, ZcCmEntityColor* outlineColors, ZcGiLineType* outlineTypes, ZcCmEntityColor* fillColors, ZcCmTransparency* fillOpacities)
    {
        return false;
    }
    internal static unsafe bool customImage(AsdkCustomWorldGeometry* geometry, ZcGiImageBGRA32* imageSource, ZcGePoint3d* position, ZcGeVector3d* u, ZcGeVector3d* v, ZcGiGeometry.TransparencyMode transparencyMode)
    {
        return false;
    }
    internal static unsafe bool customEllipticalArc(AsdkCustomWorldGeometry* geometry, ZcGePoint3d* center, ZcGeVector3d* normal, double majorAxisLength, double minorAxisLength, double startDegreeInRads, double endDegreeInRads, double tiltDegreeInRads, ZcGiArcType arcType)
    {
        return false;
    }
    internal static unsafe bool customEdge(AsdkCustomWorldGeometry* geometry, hc* edges)
    {
        return false;
    }
    /// <summary>
    /// pNewExtents is neither read nor written, so a caller that expects extents back keeps
    /// whatever the buffer already held.
    /// </summary>
    internal static unsafe void customSetExtents(AsdkCustomWorldGeometry* geometry, ZcGePoint3d* pNewExtents)
    {
    }

    // geometry entity destructors
    internal static unsafe void destroyCircArc3d(ZcGeCircArc3d* arc)
    {
        // This destructor and the six after it upcast to ZcGeEntity3d* and pass the same address
        // to exc. destroyLineSeg3d below does the same, so one base routine receives every one of
        // these shapes.
        exc((ZcGeEntity3d*)arc);
    }
    internal static unsafe void destroyCurve3d(ZcGeCurve3d* curve)
    {
        exc((ZcGeEntity3d*)curve);
    }
    internal static unsafe void destroyPolyline3d(ZcGePolyline3d* polyline)
    {
        exc((ZcGeEntity3d*)polyline);
    }
    internal static unsafe void destroySplineEnt3d(ZcGeSplineEnt3d* spline)
    {
        exc((ZcGeEntity3d*)spline);
    }
    internal static unsafe void destroyLine3d(ZcGeLine3d* line)
    {
        exc((ZcGeEntity3d*)line);
    }
    internal static unsafe void destroyLinearEnt3d(ZcGeLinearEnt3d* linear)
    {
        exc((ZcGeEntity3d*)linear);
    }
    internal static unsafe void destroyRay3d(ZcGeRay3d* ray)
    {
        exc((ZcGeEntity3d*)ray);
    }

    /// <summary>
    /// Returns false even when count is zero or negative; start and step are not read.
    /// </summary>
    internal static unsafe bool customRowOfDots(AsdkCustomWorldGeometry* geometry, int count, ZcGePoint3d* start, ZcGeVector3d* step)
    {
        return false;
    }
    /// <summary>
    /// Pushing always fails and popping does nothing, so no clip stack is kept and push and pop
    /// calls need no pairing against each other here.
    /// </summary>
    internal static unsafe bool customPushClipBoundary(AsdkCustomWorldGeometry* geometry, ZcGiClipBoundary* pBoundary)
    {
        return false;
    }
    internal static unsafe void customPopClipBoundary(AsdkCustomWorldGeometry* geometry)
    {
    }
    internal static unsafe void destroyWorldDraw(ZcGiWorldDraw* draw)
    {
    }
    internal static unsafe void destroyCommonDraw(ZcGiCommonDraw* draw)
    {
    }
    internal static unsafe ZcGiRegenType customRegenType(AsdkCustomWorldDraw* draw)
    {
        // Standard display is reported whatever draw points to, including null.
        return ZcGiRegenType.kZcGiStandardDisplay;
    }
    internal static unsafe bool customRegenAbort(AsdkCustomWorldDraw* draw)
    {
        // A regeneration is never reported as aborted, so callers polling this keep going.
        return false;
    }
    internal static unsafe bool customIsDragging(AsdkCustomWorldDraw* draw)
    {
        return false;
    }
    internal static unsafe uint customNumberOfIsolines(AsdkCustomWorldDraw* draw)
    {
        // Every drawable is given exactly one isoline, regardless of the draw object.
        return 1u;
    }
    internal static unsafe void destroyCustomWorldDrawForVP(AsdkCustomWorldDrawForVP* draw)
    {
        // The pointer is reinterpreted and not adjusted, so the ForVP object must begin with its
        // AsdkCustomWorldDraw part at the same address before dmt receives it.
        dmt((AsdkCustomWorldDraw*)draw);
    }
    internal static unsafe void destroyCustomWorldGeometryForVP(AsdkCustomWorldGeometryForVP* geometry)
    {
        // The same reinterpretation applies here: dkp receives the ForVP geometry as if it were
        // the base AsdkCustomWorldGeometry at the same address.
        dkp((AsdkCustomWorldGeometry*)geometry);
    }

    // native arrays
    internal static unsafe void destroyPointArray(fg* array)
    {
        // Passes the array and a zero argument to dov. constructPointArray pairs with this through
        // dou.
        dov(array, 0);
    }
    internal static unsafe ZcGePoint3d* pointArrayAt(fg* array, int index)
    {
        // The array's first pointer-sized field is read as the element buffer and offset by index
        // points. For example, index 2 lands 48 bytes in at 24 bytes per point. index must lie
        // inside the buffer, because no bound is checked.
        return *(ZcGePoint3d**)array + index;
    }
    internal static unsafe fg* constructPointArray(fg* array)
    {
        // dou runs on the caller's storage and the same pointer is returned, so construction can
        // be chained into an expression.
        dou(array, 0);
        return array;
    }
    internal static unsafe void destroyIntArray(fh* array)
    {
        doy(array, 0);
    }
    internal static unsafe int* intArrayAt(fh* array, int index)
    {
        // Same layout as pointArrayAt but with 4-byte ints, so index 3 is 12 bytes past the buffer
        // start. No bound is checked.
        return *(int**)array + index;
    }
    internal static unsafe fh* constructIntArray(fh* array)
    {
        // dox initialises the int array in place, and the caller's pointer comes back unchanged.
        dox(array, 0);
        return array;
    }
    internal static unsafe void destroyLineSegArray(fe* array)
    {
        dpa(array, 0);
    }
    internal static unsafe ZcGeLineSeg3d* lineSegArrayAt(fe* array, int index)
    {
        // Reads the first field as a ZcGeLineSeg3d buffer and steps index segments into it. The
        // const variant below computes the identical address.
        return *(ZcGeLineSeg3d**)array + index;
    }
    internal static unsafe ZcGeLineSeg3d* lineSegArrayAtConst(fe* array, int index)
    {
        return *(ZcGeLineSeg3d**)array + index;
    }
    internal static unsafe void destroyObjectArray(fi* array)
    {
        dpe(array, 0);
    }

    // bit flags
    internal static unsafe fj* constructBitFlags(fj* flags, uint bitData)
    {
        *(uint*)flags = bitData;
        // The flag word holds only the 32 bits written above, and the same pointer is returned.
        return flags;
    }
    internal static unsafe bool isBitSet(fj* flags, uint bit)
    {
        // bit is a mask, not a bit position. With a stored value of 6, a bit of 4 gives true and a
        // bit of 1 gives false. A mask with several bits gives true if any of them is set, and a
        // mask of 0 always gives false.
        return (*(uint*)flags & bit) != 0;
    }

    internal static unsafe void destroyLineSeg3d(ZcGeLineSeg3d* segment)
    {
        exc((ZcGeEntity3d*)segment);
    }
    internal static unsafe void* deleteLineSeg3d(ZcGeLineSeg3d* segment, uint flags)
    {
        // exc always runs first, whatever the flags. The returned pointer is the original segment
        // address even when its memory has just been passed to @delete, so it must not be
        // dereferenced in that case.
        exc((ZcGeEntity3d*)segment);
        // Only bit 0 of flags is tested, so values 1 and 3 pass the block to @delete while 0 and 2
        // stop after exc.
        if ((flags & 1u) != 0u)
        {
            // The 16-byte size is passed with the pointer, so the segment must have come from an
            // allocation of that size.
            @delete(segment, 16ul);
        }
        return segment;
    }

    // buffer copies for native arrays
    internal static unsafe void copyIntBuffer(int* pDest, ulong nBufLen, int* pSource, ulong nCount, bool bSameBuffer)
    {
        // nBufLen and nCount are element counts. They are multiplied by sizeof(int) below, so a
        // 10-int buffer receiving 4 ints gives 40 and 16 bytes.
        checkIntCopy(bSameBuffer, pDest, nBufLen, pSource, nCount);
        // A zero count skips both copy routines, so null pointers paired with a zero count never
        // reach them.
        if (nCount > 0ul)
        {
            // When bSameBuffer marks source and destination as one buffer, the copy goes through
            // moveMemoryChecked, whose memmove tolerates overlapping ranges. Separate buffers go
            // to dsv instead.
            if (bSameBuffer)
                moveMemoryChecked(pDest, nBufLen * sizeof(int), pSource, nCount * sizeof(int));
            else
                dsv(pDest, nBufLen * sizeof(int), pSource, nCount * sizeof(int));
        }
    }
    internal static unsafe void copyPointBuffer(ZcGePoint3d* pDest, ulong nBufLen, ZcGePoint3d* pSource, ulong nCount, bool bSameBuffer)
    {
        // Each point is 24 bytes here, so copying 5 points into an 8-point buffer passes 120 and
        // 192 bytes.
        checkPointCopy(bSameBuffer, pDest, nBufLen, pSource, nCount);
        if (nCount > 0ul)
        {
            if (bSameBuffer)
                moveMemoryChecked(pDest, nBufLen * 24ul, pSource, nCount * 24ul);
            else
                dsv(pDest, nBufLen * 24ul, pSource, nCount * 24ul);
        }
    }
    internal static unsafe ZcGePoint3d* pointAddress(ZcGePoint3d* value)
    {
        // This helper and the other address helpers return their argument unchanged, so the result
        // is exactly the pointer passed in.
        return value;
    }
    internal static unsafe ZcGeLineSeg3d* lineSegAddress(ZcGeLineSeg3d* value)
    {
        return value;
    }
    internal static unsafe ZcGeMatrix3d* matrixAddress(ZcGeMatrix3d* value)
    {
        return value;
    }
    internal static unsafe void checkMatrixCopy(bool bSameBuffer, ZcGeMatrix3d* pDest, ulong nBufLen, ZcGeMatrix3d* pSource, ulong nCount)
    {
    }
    internal static unsafe void checkLineSegCopy(bool bSameBuffer, ZcGeLineSeg3d* pDest, ulong nBufLen, ZcGeLineSeg3d* pSource, ulong nCount)
    {
    }
    internal static unsafe void checkIntCopy(bool bSameBuffer, int* pDest, ulong nBufLen, int* pSource, ulong nCount)
    {
    }
    internal static unsafe void checkPointCopy(bool bSameBuffer, ZcGePoint3d* pDest, ulong nBufLen, ZcGePoint3d* pSource, ulong nCount)
    {
    }

    internal static unsafe void releaseWorldGeometry(ZcGiWorldGeometry* geometry)
    {
    }
    internal static unsafe bool geometryOwnerDraw(ZcGiGeometry* geometry, ZcGiGdiDrawObject* pObject, ZcGePoint3d* position, ZcGeVector3d* u, ZcGeVector3d* v)
    {
        // Reports true without reading any argument, unlike the custom geometry callbacks, which
        // report false.
        return true;
    }

    // default context callbacks
    internal static unsafe ZcFontHandle* contextFontHandle(ZcGiContext* context, char* fontName, bool bold, bool italic, Charset charset, int pitchAndFamily, FontInfo* fontInfo)
    {
        // No font handle is ever produced, so callers must handle a null result.
        return null;
    }
    internal static unsafe void contextRefresh(ZcGiContext* context)
    {
    }
    internal static unsafe int contextStatus(ZcGiContext* context)
    {
        return 0;
    }
    internal static unsafe int contextMeasureText(ZcGiContext* context, char* text, double height, int length, bool raw, TextParams* textParams, Charset charset)
    {
        return 0;
    }
    internal static unsafe int contextArcCount(ZcGiContext* context, ZcGePoint3d* center, ZcGeVector3d* normal, double radius, double startAngle, double endAngle, bool closed, bool useDeviation)
    {
        return 0;
    }
    internal static unsafe int contextTextLayout(ZcGiContext* context, char* text, Charset charset, double height, int length, int width, int weight, short flags, short style, double widthFactor, double oblique, ZcGePoint2d* minPoint, ZcGePoint2d* maxPoint)
    {
        // Text layout reports -1 where the neighbouring measuring calls report 0. minPoint and
        // maxPoint are not written, so they keep their earlier contents.
        return -1;
    }
    internal static unsafe int contextTextBox(ZcGiContext* context, ZcGePoint3d* location, char* text, int length, TextParams* tp, ZcGePoint3d* bbox, float* char_widths)
    {
        // bbox and char_widths are left untouched even though 0 is returned.
        return 0;
    }
    internal static unsafe void contextSetProperty(ZcGiContext* context, int propertyFlag, bool bIsSet)
    {
    }
    internal static unsafe ZcGiContextImp* contextImp(ZcGiContext* context)
    {
        // No implementation object exists for this context, so null is returned. The const form
        // below does the same.
        return null;
    }
    internal static unsafe ZcGiContextImp* contextImpConst(ZcGiContext* context)
    {
        return null;
    }
    internal static unsafe bool contextIsPsOut(ZcGiContext* context)
    {
        return false;
    }
    internal static unsafe bool contextIsPlotGeneration(ZcGiContext* context)
    {
        return false;
    }
    internal static unsafe bool contextIsBoundaryClipping(ZcGiContext* context)
    {
        return false;
    }
    internal static unsafe bool contextIsNesting(ZcGiContext* context)
    {
        return false;
    }
    internal static unsafe bool contextIsRendering(ZcGiContext* context)
    {
        return false;
    }
    internal static unsafe ZcDb.LineWeight contextLineWeight(ZcGiContext* context)
    {
        // The lightest line weight is reported for every context.
        return ZcDb.LineWeight.kLnWt000;
    }
    internal static unsafe bool contextIsLocked(ZcGiContext* context)
    {
        return false;
    }
    internal static unsafe void contextEnd(ZcGiContext* context)
    {
    }

    internal static unsafe void checkUniqueStringCopy(bool bSameBuffer, ZcUniqueString** pDest, ulong nBufLen, ZcUniqueString** pSource, ulong nCount)
    {
    }
    internal static unsafe void copyUniqueStringBuffer(ZcUniqueString** pDest, ulong nBufLen, ZcUniqueString** pSource, ulong nCount, bool bSameBuffer)
    {
        // Sizes count 8-byte pointers, so 3 entries move 24 bytes. Only the pointer values are
        // copied, not the strings they point to.
        checkUniqueStringCopy(bSameBuffer, pDest, nBufLen, pSource, nCount);
        if (nCount > 0ul)
        {
            if (bSameBuffer)
                moveMemoryChecked(pDest, nBufLen * 8ul, pSource, nCount * 8ul);
            else
                dsv(pDest, nBufLen * 8ul, pSource, nCount * 8ul);
        }
    }
    internal static unsafe void destroyKernelDescriptorBase(gg* descriptor)
    {
        // Both descriptor destructors call drg with a zero argument. The second one reinterprets
        // ZcGiKernelDescriptor as gg* at the same address.
        drg(descriptor, 0);
    }
    internal static unsafe void destroyKernelDescriptor(ZcGiKernelDescriptor* descriptor)
    {
        drg((gg*)descriptor, 0);
    }
    internal static unsafe bool commonDrawQuery(ZcGiCommonDraw* draw)
    {
        return false;
    }

    // default drawable traits
    internal static unsafe void traitsSetDrawFlags(ZcGiDrawableTraits* traits, byte flags)
    {
    }
    internal static unsafe ZcGiContext* traitsContext(ZcGiDrawableTraits* traits)
    {
        // No context is attached to the traits, so null is returned.
        return null;
    }
    internal static unsafe Cyvovel.ErrorStatus traitsSetHighlightProperty(ZcGiDrawableTraits* traits, ZcGiDrawableTraits.HighlightProperty property, ZcGiVariant* value)
    {
        // eOk is returned without the value being stored anywhere.
        return Cyvovel.ErrorStatus.eOk;
    }
    internal static unsafe ZcGiSubEntityTraits.SelectionFlags traitsSelectionFlags(ZcGiDrawableTraits* traits)
    {
        // Selection flags are always read back as none. A prior traitsSetSelectionFlags that
        // returned eOk does not change what this returns.
        return ZcGiSubEntityTraits.SelectionFlags.kNoSelectionFlags;
    }
    internal static unsafe Cyvovel.ErrorStatus traitsSetSelectionFlags(ZcGiDrawableTraits* traits, ZcGiSubEntityTraits.SelectionFlags flags)
    {
        return Cyvovel.ErrorStatus.eOk;
    }
    internal static unsafe ZcGiLineType traitsLineType(ZcGiDrawableTraits* traits)
    {
        // Solid is returned even after traitsSetLineType, because that setter stores nothing.
        return ZcGiLineType.kLineTypeSolid;
    }
    internal static unsafe void traitsSetLineType(ZcGiDrawableTraits* traits, ZcGiLineType linePattern)
    {
    }
    internal static unsafe void traitsSetLightSource(ZcGiDrawableTraits* traits, ZcDbObjectId* lightId)
    {
    }

    // default sub-entity traits
    internal static unsafe void subTraitsBegin(ZcGiSubEntityTraits* traits)
    {
    }
    internal static unsafe void subTraitsEnd(ZcGiSubEntityTraits* traits)
    {
    }
    internal static unsafe void subTraitsSetSelectionMarker(ZcGiSubEntityTraits* traits, bool flag, long markerId)
    {
    }
    internal static unsafe ZcGiFill* subTraitsFill(ZcGiSubEntityTraits* traits)
    {
        return null;
    }
    /// <summary>
    /// Zeroes the first four bytes of the transparency and returns the same pointer so the call can
    /// be chained.
    /// </summary>
    internal static unsafe ZcCmTransparency* constructTransparency(ZcCmTransparency* transparency)
    {
        *(int*)transparency = 0;
        return transparency;
    }
    internal static unsafe void destroyTransparency(ZcCmTransparency* transparency)
    {
    }
    internal static unsafe bool subTraitsSectionable(ZcGiSubEntityTraits* traits)
    {
        return false;
    }
    internal static unsafe ZcGiSubEntityTraits.ShadowFlags subTraitsShadowFlags(ZcGiSubEntityTraits* traits)
    {
        // Every sub-entity reports that it both casts and receives shadows.
        return ZcGiSubEntityTraits.ShadowFlags.kShadowsCastAndReceive;
    }
    internal static unsafe uint subTraitsDrawFlags(ZcGiSubEntityTraits* traits)
    {
        return 0u;
    }
    internal static unsafe bool subTraitsSelectionGeom(ZcGiSubEntityTraits* traits)
    {
        return false;
    }
    internal static unsafe ZcGiMapper* subTraitsMapper(ZcGiSubEntityTraits* traits)
    {
        return null;
    }
    internal static unsafe ZcDb.PlotStyleNameType subTraitsPlotStyleName(ZcGiSubEntityTraits* traits, ZcDbObjectId* idResult)
    {
        return ZcDb.PlotStyleNameType.kPlotStyleNameByLayer;
    }
    internal static unsafe void subTraitsSetFill(ZcGiSubEntityTraits* traits, ZcGiFill* pFill)
    {
    }
    internal static unsafe void subTraitsSetTransparency(ZcGiSubEntityTraits* traits, ZcCmTransparency* transparency)
    {
    }
    internal static unsafe void subTraitsSetSelectionGeom(ZcGiSubEntityTraits* traits, bool bSelectionflag)
    {
    }
    internal static unsafe Cyvovel.ErrorStatus subTraitsSetShadowFlags(ZcGiSubEntityTraits* traits, ZcGiSubEntityTraits.ShadowFlags flags)
    {
        // Unlike the selection-flag setter, these two setters return eNotImplementedYet, so a
        // caller that checks the status sees a non-eOk result.
        return Cyvovel.ErrorStatus.eNotImplementedYet;
    }
    internal static unsafe Cyvovel.ErrorStatus subTraitsSetDrawFlags(ZcGiSubEntityTraits* traits, uint flags)
    {
        return Cyvovel.ErrorStatus.eNotImplementedYet;
    }
    internal static unsafe void subTraitsSetSectionable(ZcGiSubEntityTraits* traits, bool bSectionable)
    {
    }
    internal static unsafe void subTraitsSetMapper(ZcGiSubEntityTraits* traits, ZcGiMapper* mapper)
    {
    }
    internal static unsafe void subTraitsSetMaterial(ZcGiSubEntityTraits* traits, ZcDbObjectId materialId)
    {
    }
    internal static unsafe void subTraitsSetPlotStyleName(ZcGiSubEntityTraits* traits, ZcDb.PlotStyleNameType type, ZcDbObjectId* id)
    {
    }
    internal static unsafe void subTraitsSetVisualStyle(ZcGiSubEntityTraits* traits, ZcDbObjectId visualStyleId)
    {
    }

    // checked memory move
    internal static unsafe int moveMemoryChecked(void* destination, ulong destinationSize, void* source, ulong sourceSize)
    {
        // A zero-length move succeeds before the pointers are checked, so null destination or
        // source is accepted when sourceSize is 0.
        if (sourceSize == 0ul)
            return 0;
        // A null pointer with a non-zero size sets errno, calls the invalid-parameter handler, and
        // then returns the same error code.
        if (destination == null || source == null)
        {
            *_errno() = ErrorInvalidArgument;
            _invalid_parameter_noinfo();
            return ErrorInvalidArgument;
        }
        // Both sizes are in bytes. For example, a 40-byte destination with a 48-byte source fails
        // here with the out-of-range code, and nothing is copied.
        if (destinationSize < sourceSize)
        {
            *_errno() = ErrorOutOfRange;
            _invalid_parameter_noinfo();
            return ErrorOutOfRange;
        }
        // memmove copies correctly even when the two ranges overlap, which is why copies within
        // the same buffer come through this routine.
        memmove(destination, source, sourceSize);
        return 0;
    }
    internal static unsafe int* intAddress(int* value)
    {
        return value;
    }

    // object ids
    internal static unsafe ZcDbStub* objectIdStub(ZcDbObjectId* id)
    {
        // An object id's first field is its stub pointer. assignObjectId copies exactly these 8
        // bytes.
        return *(ZcDbStub**)id;
    }
    internal static unsafe bool objectIdEquals(ZcDbObjectId* id, ZcDbObjectId* other)
    {
        ZcDbStub* otherStub = *(ZcDbStub**)other;
        // Equality is decided by c5ObjIdIsEqualTo on the two stub pointers read from the ids, not
        // by comparing the ids' addresses.
        return c5ObjIdIsEqualTo(*(ZcDbStub**)id, otherStub);
    }

    // MFC object defaults
    internal static unsafe CObject* constructObject(CObject* obj)
    {
        // Construction leaves the object's memory as it was and returns the same pointer.
        return obj;
    }
    internal static unsafe void destroyObject(CObject* obj)
    {
    }
    internal static unsafe void deleteObject(void* p)
    {
        // Unlike releaseBitMap and deleteLineSeg3d, no size accompanies the pointer passed to
        // @delete.
        @delete(p);
    }
    internal static unsafe void serializeObject(CObject* obj, CArchive* ar)
    {
    }
    internal static unsafe void assertValidObject(CObject* obj)
    {
    }
    internal static unsafe void dumpObject(CObject* obj, CDumpContext* dc)
    {
    }
    internal static unsafe int brushCreateSolid(CBrush* brush, uint crColor)
    {
        // CreateSolidBrush takes a Win32 COLORREF value. ewt receives whatever handle it returns,
        // including null on failure, and the brush's result is ewt's return value.
        return ewt((CGdiObject*)brush, (void*)CreateSolidBrush(crColor));
    }

    internal static double abs(double value)
    {
        // Delegates to Math.Abs, so -2.5 becomes 2.5 and NaN stays NaN.
        return System.Math.Abs(value);
    }

    /// <summary>
    /// Only the first four bytes are copied. copyEntityColor below does the same copy, and both
    /// return the target for chaining.
    /// </summary>
    internal static unsafe ZcCmEntityColor* assignEntityColor(ZcCmEntityColor* target, ZcCmEntityColor* color)
    {
        *(int*)target = *(int*)color;
        return target;
    }
    /// <summary>
    /// Copies the 8-byte stub pointer, so objectIdStub then returns the same stub for both ids.
    /// </summary>
    internal static unsafe ZcDbObjectId* assignObjectId(ZcDbObjectId* target, ZcDbObjectId* other)
    {
        *(long*)target = *(long*)other;
        return target;
    }
    internal static unsafe ZcCmEntityColor* copyEntityColor(ZcCmEntityColor* target, ZcCmEntityColor* color)
    {
        *(int*)target = *(int*)color;
        return target;
    }
    internal static unsafe void destroyRxObject(ZcRxObject* obj)
    {
    }
    /// <summary>
    /// The GraphicsPath's first field is overwritten with nativePath, and any pointer already
    /// stored there is replaced.
    /// </summary>
    internal static unsafe void setNativePath(Gdiplus.GraphicsPath* path, Gdiplus.GpPath* nativePath)
    {
        *(Gdiplus.GpPath**)path = nativePath;
    }
    internal static unsafe ATL.ATLImplementationDetails.CImageStaticInitializer* constructImageInitializer(ATL.ATLImplementationDetails.CImageStaticInitializer* initializer)
    {
        // dun runs before duo, and the initializer pointer is returned unchanged.
        dun();
        duo();
        return initializer;
    }
    internal static unsafe void destroyGdiPlusInit(ATL.CImage.CInitGDIPlus* init)
    {
        duv(init);
    }

    internal static void initVisibleFuzz()
    {
        // The division is done in double, so a g_iLength of 200 gives 0.005. A zero length yields
        // infinity rather than an exception.
        g_visibleFuzz = 1d / g_iLength;
    }
    internal static unsafe void registerExitHandler()
    {
        // dvg is registered through _atexit_m, so it runs at process exit rather than here.
        _atexit_m(&dvg);
    }

    internal static unsafe void changePenByIdx(CDC* pMemDC, ushort nIdx, double dWid, int nPenStyle)
    {
        // edi receives g_pOldPen before g_pPen goes to ewu, and edi receives g_pPen again only
        // after ewt has attached the new handle. The same pen object is reused rather than
        // reallocated.
        edi(pMemDC, g_pOldPen);
        ewu((CGdiObject*)g_pPen);
        uint rgb = zcedGetRGB(nIdx);
        // CreatePen takes style, width and colour. The double width is truncated, so 2.7 becomes
        // 2, and the colour comes from zcedGetRGB for the index.
        ewt((CGdiObject*)g_pPen, (void*)CreatePen(nPenStyle, (int)dWid, rgb));
        edi(pMemDC, g_pPen);
    }
    internal static void initApp()
    {
    }
    internal static void unloadApp()
    {
    }
    internal static int getNon0Int(double num)
    {
        // The cast truncates toward zero: 3.9 becomes 3, and -0.5 becomes 0.
        int value = (int)num;
        // Negative results are clamped, so -2.3 becomes -2 and then 0.
        return value >= 0 ? value : 0;
    }
    internal static unsafe void releaseBitMap(void* pBuffer)
    {
        // A null buffer is skipped, while any other buffer goes to @delete with a size of 0.
        if (pBuffer != null)
            @delete(pBuffer, 0ul);
    }

    // ordered map / set support
    internal static unsafe bool treeIteratorNotEqual(std.hd* iterator, std.hd* right)
    {
        // Only the stored node pointers are compared, so two iterators are equal exactly when they
        // name the same node.
        return *(void**)iterator != *(void**)right;
    }
    internal static unsafe bool treeIteratorEqual(std.hd* iterator, std.hd* right)
    {
        return *(void**)iterator == *(void**)right;
    }
    internal static unsafe std.hl* mapIteratorValue(std.hk* iterator)
    {
        // The iterator's first field is a node pointer, and the element starts 32 bytes past it.
        // The other value accessors use the same arithmetic.
        return (std.hl*)(*(byte**)iterator + TreeNodeValueOffset);
    }
    /// <summary>
    /// A default iterator holds a null node pointer, so it must not be passed to a value accessor.
    /// </summary>
    internal static unsafe std.hk* constructMapIterator(std.hk* iterator)
    {
        *(void**)iterator = null;
        return iterator;
    }
    /// <summary>
    /// The end position is the head node pointer kept in the map's first field. That is the same
    /// node whose slots mapLeftmost, mapRoot and mapRightmost address.
    /// </summary>
    internal static unsafe std.hk* mapEnd(std.hm* map, std.hk* result)
    {
        *(void**)result = *(void**)map;
        return result;
    }
    internal static unsafe std.ho* setIteratorValue(std.hn* iterator)
    {
        return (std.ho*)(*(byte**)iterator + TreeNodeValueOffset);
    }
    internal static unsafe std.ho* setValueForward(std.ho* value)
    {
        return value;
    }
    internal static unsafe std.hl* mapValueForward(std.hl* value)
    {
        return value;
    }
    internal static unsafe std.hd* constructTreeIterator(std.hd* iterator)
    {
        *(void**)iterator = null;
        return iterator;
    }
    internal static unsafe std.hk* initMapIterator(std.hk* iterator)
    {
        // The map iterator is reinterpreted as the base iterator type, and dyb initialises it in
        // place.
        dyb((std.ig*)iterator);
        return iterator;
    }
    internal static unsafe std.hl* mapIteratorValueConst(std.hk* iterator)
    {
        return (std.hl*)(*(byte**)iterator + TreeNodeValueOffset);
    }
    internal static unsafe std.hk* constructMapIterator(std.hk* iterator, std.hv* _Pnode, std.hw* _Plist)
    {
        *(std.hv**)iterator = _Pnode;
        return iterator;
    }
    internal static unsafe std.hv** mapRightmost(std.hw* tree)
    {
        // Returns the address of the head's right slot at offset 16, so a caller can read or
        // replace the rightmost link.
        return (std.hv**)(*(byte**)tree + TreeNodeRightOffset);
    }
    internal static unsafe std.hv** mapLeftmost(std.hw* tree)
    {
        // The head pointer itself is the address of its left slot at offset 0.
        return *(std.hv***)tree;
    }
    internal static unsafe std.hv** mapRoot(std.hw* tree)
    {
        // The head's parent slot, at offset 8, is returned as the root link.
        return (std.hv**)(*(byte**)tree + TreeNodeParentOffset);
    }
    internal static unsafe std.hw* mapTreeValue(std.hx* tree)
    {
        // The value view and the compare view below both start at the tree's own address.
        return (std.hw*)tree;
    }
    internal static unsafe std.hy* mapTreeCompare(std.hx* tree)
    {
        return (std.hy*)tree;
    }
    internal static unsafe void freeMapHead(std.hx* tree)
    {
        // The head node read from the tree's first field goes to dzr, which is the same call
        // freeMapNode makes for other nodes.
        dzr((std.ih*)tree, *(std.hv**)tree);
    }
    /// <summary>
    /// The node pointer returned by dzs for the key becomes the result iterator's only field.
    /// </summary>
    internal static unsafe std.hk* mapFind(std.hm* map, std.hk* result, ZcDbObjectId* _Keyval)
    {
        *(std.hv**)result = dzs(map, _Keyval);
        return result;
    }
    internal static unsafe bool setIteratorEqual(std.he* iterator, std.he* right)
    {
        return *(void**)iterator == *(void**)right;
    }
    internal static unsafe std.ho* setIteratorValueConst(std.hn* iterator)
    {
        return (std.ho*)(*(byte**)iterator + TreeNodeValueOffset);
    }
    internal static unsafe std.ia** setRightmost(std.hz* tree)
    {
        // The set tree uses the same node layout, so its right, left and root slots sit at the
        // same offsets as in the map.
        return (std.ia**)(*(byte**)tree + TreeNodeRightOffset);
    }
    internal static unsafe std.ia** setLeftmost(std.hz* tree)
    {
        return *(std.ia***)tree;
    }
    internal static unsafe std.ia** setRoot(std.hz* tree)
    {
        return (std.ia**)(*(byte**)tree + TreeNodeParentOffset);
    }
    internal static unsafe std.hz* setTreeValue(std.ib* tree)
    {
        return (std.hz*)tree;
    }
    internal static unsafe std.hy* setTreeCompare(std.ib* tree)
    {
        return (std.hy*)tree;
    }
    internal static unsafe void freeSetHead(std.ib* tree)
    {
        // Mirrors freeMapHead for sets: the head node from the first field goes to dzu.
        dzu((std.ik*)tree, *(std.ia**)tree);
    }
    /// <summary>
    /// dzv's node pointer for the key becomes the result, as mapFind does with dzs.
    /// </summary>
    internal static unsafe std.hn* setFind(std.hp* set, std.hn* result, ZcDbObjectId* _Keyval)
    {
        *(std.ia**)result = dzv(set, _Keyval);
        return result;
    }
    /// <summary>
    /// As with mapEnd, the end position is the head node pointer from the set's first field.
    /// </summary>
    internal static unsafe std.hn* setEnd(std.hp* set, std.hn* result)
    {
        *(void**)result = *(void**)set;
        return result;
    }
    /// <summary>
    /// The compare object is not read. Ordering comes from c5ObjIdIsLessThan applied to the two
    /// ids' stub pointers.
    /// </summary>
    internal static unsafe bool objectIdLess(std.hy* compare, ZcDbObjectId* _Left, ZcDbObjectId* _Right)
    {
        ZcDbStub* rightStub = *(ZcDbStub**)_Right;
        return c5ObjIdIsLessThan(*(ZcDbStub**)_Left, rightStub);
    }
    /// <summary>
    /// The storage, compare and value views here are pointer reinterpretations of one address, with
    /// no offset added.
    /// </summary>
    internal static unsafe std.ie* mapStorage(std.ic* map)
    {
        return (std.ie*)map;
    }
    internal static unsafe std.hy* mapStorageCompare(std.ic* map)
    {
        return (std.hy*)map;
    }
    internal static unsafe std.hw* mapStorageValue(std.ie* storage)
    {
        return (std.hw*)storage;
    }
    internal static unsafe std.ig* constructTreeIteratorBase(std.ig* iterator)
    {
        *(void**)iterator = null;
        return iterator;
    }
    internal static unsafe std.hd* initTreeIterator(std.hd* iterator)
    {
        // Reinterprets the tree iterator as the base iterator and initialises it in place through
        // dyb, as initMapIterator does.
        dyb((std.ig*)iterator);
        return iterator;
    }
    internal static unsafe std.hl* treeIteratorValue(std.hd* iterator)
    {
        return (std.hl*)(*(byte**)iterator + TreeNodeValueOffset);
    }
    internal static unsafe std.hd* constructTreeIterator(std.hd* iterator, std.hv* _Pnode, std.hw* _Plist)
    {
        *(std.hv**)iterator = _Pnode;
        return iterator;
    }
    /// <summary>
    /// The allocator view also starts at the tree's address, which is why freeMapNode and
    /// freeMapHead pass the tree itself to dzr.
    /// </summary>
    internal static unsafe std.ih* mapAllocator(std.hx* tree)
    {
        return (std.ih*)tree;
    }
    internal static unsafe void freeMapNode(std.hx* tree, std.hv* _Pnode)
    {
        dzr((std.ih*)tree, _Pnode);
    }
    internal static unsafe ZcDbObjectId* mapKey(std.hm* map, std.hl* _Val)
    {
        // The key occupies the first bytes of the element, so the element address is also the key
        // address, which is node + 32.
        return (ZcDbObjectId*)_Val;
    }
    internal static unsafe std.ij* setStorage(std.ii* set)
    {
        return (std.ij*)set;
    }
    internal static unsafe std.hy* setStorageCompare(std.ii* set)
    {
        return (std.hy*)set;
    }
    internal static unsafe std.hz* setStorageValue(std.ij* storage)
    {
        return (std.hz*)storage;
    }
    internal static unsafe std.ho* setConstIteratorValue(std.he* iterator)
    {
        return (std.ho*)(*(byte**)iterator + TreeNodeValueOffset);
    }
    internal static unsafe std.hn* constructSetIterator(std.hn* iterator, std.ia* _Pnode, std.hz* _Plist)
    {
        *(std.ia**)iterator = _Pnode;
        return iterator;
    }
    internal static unsafe std.ik* setAllocator(std.ib* tree)
    {
        return (std.ik*)tree;
    }
    internal static unsafe void freeSetNode(std.ib* tree, std.ia* _Pnode)
    {
        dzu((std.ik*)tree, _Pnode);
    }
    internal static unsafe ZcDbObjectId* setKey(std.hp* set, std.ho* _Val)
    {
        // Same as mapKey: a set element begins with its ZcDbObjectId.
        return (ZcDbObjectId*)_Val;
    }
    internal static unsafe std.ih* mapStorageAllocator(std.ie* storage)
    {
        return (std.ih*)storage;
    }
    internal static unsafe std.ig* constructTreeIteratorBase(std.ig* iterator, std.hv* _Pnode, std.hw* _Plist)
    {
        *(std.hv**)iterator = _Pnode;
        return iterator;
    }
    /// <summary>
    /// Stores dyk's new head node in the tree's first field. mapEnd, mapLeftmost, mapRoot and
    /// freeMapHead all read that field, so this must run before any of them.
    /// </summary>
    internal static unsafe void createMapHead(std.hx* tree)
    {
        *(std.hv**)tree = dyk(tree);
    }
    internal static unsafe std.ik* setStorageAllocator(std.ij* storage)
    {
        return (std.ik*)storage;
    }
    internal static unsafe bool setIteratorNotEqual(std.he* iterator, std.he* right)
    {
        return *(void**)iterator != *(void**)right;
    }
    internal static unsafe std.he* constructSetConstIterator(std.he* iterator, std.ia* _Pnode, std.hz* _Plist)
    {
        *(std.ia**)iterator = _Pnode;
        return iterator;
    }
    /// <summary>
    /// The set counterpart, using dyn. setEnd and the set slot accessors depend on this field being
    /// filled first.
    /// </summary>
    internal static unsafe void createSetHead(std.ib* tree)
    {
        *(std.ia**)tree = dyn(tree);
    }
    internal static unsafe std.il* constructSetIteratorBase(std.il* iterator, std.ia* _Pnode, std.hz* _Plist)
    {
        *(std.ia**)iterator = _Pnode;
        return iterator;
    }
    internal static unsafe std.he* initSetIterator(std.he* iterator)
    {
        // The set const iterator is reinterpreted as the base set iterator and initialised by dyt.
        dyt((std.il*)iterator);
        return iterator;
    }
    internal static unsafe std.hv* allocateMapNodes(std.ih* allocator, ulong _Count)
    {
        // The product is formed before the range check and may wrap. For example, 10 nodes give
        // 480 bytes.
        ulong size = _Count * TreeNodeSize;
        // Above the limit the wrapped product would be small, so it is replaced with
        // ulong.MaxValue, which sends the request down the dhu path.
        if (_Count > TreeNodeMaxCount)
            size = ulong.MaxValue;

        void* memory;
        // Sizes from 4096 bytes upward go to dhu, and sizes from 1 to 4095 go to @new. A count of
        // 100 (4800 bytes) uses dhu, and a count of 10 (480 bytes) uses @new.
        if (size >= BigAllocationSize)
            memory = dhu(size);
        else if (size != 0ul)
            memory = @new(size);
        else
            memory = null;
        // A zero count allocates nothing and returns null.
        return (std.hv*)memory;
    }
}
