/*
 * Exposes a COM fingerprint-engine control to managed code. Every member is an extern InternalCall
 * with a DispId, so the runtime forwards each call to the native object and converts its
 * arguments: strings go as BSTR and templates, images and buffers as VARIANT-wrapped objects. Most
 * template operations come in parallel forms that take the template as an object, a string or a
 * file path. The cache-database members share an int fpcHandle parameter, and CreateFPCacheDB
 * returns an int. Ref parameters carry the caller's value into the native call and may come back
 * overwritten.
 */
namespace ZKFPEngXControl
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    /// <summary>
    /// ComImport with this Guid means that constructing the class asks COM to create the object
    /// registered under that class id, and construction fails if nothing is registered there. A
    /// ClassInterface value of 0 generates no class interface, so late-bound clients reach the
    /// members through the interfaces listed below. The ComSourceInterfaces string is a
    /// null-separated list ending in a double null, and it names the outgoing event interface so
    /// handlers added through IZKFPEngXEvents_Event can be connected.
    /// </summary>
    [ClassInterface((short) 0), ComSourceInterfaces("ZKFPEngXControl.IZKFPEngXEvents\0\0"), Guid("CA69969C-2F27-41D3-954D-A48B941C3BA7"), TypeLibType((short) 34), ComImport]
    public class ZKFPEngXClass : IZKFPEngX, ZKFPEngX, IZKFPEngXEvents_Event
    {
        /// <summary>
        /// regTemplate and ARegFeatureChanged are both ref, so the native call may overwrite the
        /// caller's variables. Pass a variable you can afford to have replaced, and read the flag
        /// after the call rather than before.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        public virtual extern bool VerFinger([In, MarshalAs(UnmanagedType.Struct), Out] ref object regTemplate, [In, MarshalAs(UnmanagedType.Struct)] object verTemplate, [In] bool ADoLearning, [In, Out] ref bool ARegFeatureChanged);
        /// <summary>
        /// Has the same shape as VerFinger, but the registered template is named by a file path, so
        /// only ARegFeatureChanged can come back to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        public virtual extern bool VerRegFingerFile([In, MarshalAs(UnmanagedType.BStr)] string regTemplateFile, [In, MarshalAs(UnmanagedType.Struct)] object verTemplate, [In] bool ADoLearning, [In, Out] ref bool ARegFeatureChanged);
        /// <summary>
        /// The device context travels as a 32-bit int through the OLE_HANDLE alias, while position
        /// and size are passed as plain ints.
        /// </summary>
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PrintImageAt([In, ComAliasName("stdole.OLE_HANDLE")] int hdc, [In] int x, [In] int y, [In] int aWidth, [In] int aHeight);
        /// <summary>
        /// The background colour is a uint marshalled through the OLE_COLOR alias. The other
        /// arguments match PrintImageAt.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        public virtual extern void PrintImageEllipseAt([In, ComAliasName("stdole.OLE_HANDLE")] int hdc, [In] int x, [In] int y, [In] int aWidth, [In] int aHeight, [In, ComAliasName("stdole.OLE_COLOR")] uint bkColor);
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void BeginEnroll();
        /// <summary>
        /// The template goes as a VARIANT, so the caller chooses the object put in it, and the bool
        /// result comes straight from the native side.
        /// </summary>
        [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool SaveTemplate([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In, MarshalAs(UnmanagedType.Struct)] object ATemplate);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x16)]
        public virtual extern void SaveBitmap([In, MarshalAs(UnmanagedType.BStr)] string FileName);
        [DispId(0x18), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SaveJPG([In, MarshalAs(UnmanagedType.BStr)] string FileName);
        [DispId(0x1a), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int InitEngine();
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CancelEnroll();
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int CreateFPCacheDB();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        public virtual extern void FreeFPCacheDB([In] int fpcHandle);
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int AddRegTemplateToFPCacheDB([In] int fpcHandle, [In] int FPID, [In, MarshalAs(UnmanagedType.Struct)] object pRegTemplate);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)]
        public virtual extern int RemoveRegTemplateFromFPCacheDB([In] int fpcHandle, [In] int FPID);
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int AddRegTemplateFileToFPCacheDB([In] int fpcHandle, [In] int FPID, [In, MarshalAs(UnmanagedType.BStr)] string pRegTemplateFile);
        [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool DongleIsExist();
        [DispId(0x1c), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int DongleUserID();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1d)]
        public virtual extern bool DongleSeed([In, Out] ref int lp2, [In, Out] ref int p1, [In, Out] ref int p2, [In, Out] ref int p3, [In, Out] ref int p4);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(30)]
        public virtual extern bool DongleMemRead([In, Out] ref int p1, [In, Out] ref int p2, [MarshalAs(UnmanagedType.Struct), In, Out] ref object buf);
        [DispId(0x26), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool DongleMemWrite([In, Out] ref int p1, [In, Out] ref int p2, [MarshalAs(UnmanagedType.Struct), In, Out] ref object buf);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2a)]
        public virtual extern bool VerFingerFromFile([In, MarshalAs(UnmanagedType.BStr)] string regTemplateFile, [In, MarshalAs(UnmanagedType.BStr)] string verTemplateFile, [In] bool ADoLearning, [In, Out] ref bool ARegFeatureChanged);
        /// <summary>
        /// The VARIANT result arrives as a plain object, so the caller has to cast it to whatever
        /// type the native side put in it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x2d), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object GetTemplate();
        /// <summary>
        /// The image comes back by replacing the object in AFingerImage, and the bool is returned
        /// separately.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2e)]
        public virtual extern bool GetFingerImage([In, Out, MarshalAs(UnmanagedType.Struct)] ref object AFingerImage);
        /// <summary>
        /// Reads a template given as an object. The Str and File variants further down take the
        /// same template as a string or a file name.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsOneToOneTemplate([In, MarshalAs(UnmanagedType.Struct)] object ATemplate);
        /// <summary>
        /// ATemplate is ref, so the modified template replaces the caller's object in place.
        /// ModifyTemplateStr and ModifyTemplateFile are the string and file forms.
        /// </summary>
        [DispId(0x19), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ModifyTemplate([In, MarshalAs(UnmanagedType.Struct), Out] ref object ATemplate, [In] bool AOneToOne);
        [DispId(0x13), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FlushFPImages();
        /// <summary>
        /// Writes its result through ADest and returns a bool. DecodeTemplate1 takes the same input
        /// but returns the object directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern bool DecodeTemplate([In, MarshalAs(UnmanagedType.BStr)] string ASour, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object ADest);
        /// <summary>
        /// Writes the string form through the ref ADest. EncodeTemplate1 returns that string as its
        /// result instead.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool EncodeTemplate([In, MarshalAs(UnmanagedType.Struct)] object ASour, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string ADest);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void BeginCapture();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern void CancelCapture();
        [DispId(0x1b), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void EndEngine();
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x1f), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object DecodeTemplate1([In, MarshalAs(UnmanagedType.BStr)] string ASour);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x21)]
        public virtual extern string EncodeTemplate1([In, MarshalAs(UnmanagedType.Struct)] object ASour);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x23)]
        public virtual extern int AddRegTemplateStrToFPCacheDB([In] int fpcHandle, [In] int FPID, [In, MarshalAs(UnmanagedType.BStr)] string ARegTemplateStr);
        /// <summary>
        /// Is the string form of VerFinger: regTemplateStr is ref, so the caller's string may be
        /// replaced along with the flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x24)]
        public virtual extern bool VerFingerFromStr([In, Out, MarshalAs(UnmanagedType.BStr)] ref string regTemplateStr, [In, MarshalAs(UnmanagedType.BStr)] string verTemplateStr, [In] bool ADoLearning, [In, Out] ref bool ARegFeatureChanged);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x27), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string GetTemplateAsString();
        [DispId(0x30), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsOneToOneTemplateStr([In, MarshalAs(UnmanagedType.BStr)] string ATemplate);
        [DispId(0x39), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ModifyTemplateStr([In, Out, MarshalAs(UnmanagedType.BStr)] ref string ATemplate, [In] bool AOneToOne);
        [DispId(0x3d), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SaveTemplateStr([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In, MarshalAs(UnmanagedType.BStr)] string ATemplateStr);
        /// <summary>
        /// Both counts are ref, so whatever values the caller holds are sent in and then possibly
        /// overwritten.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3e)]
        public virtual extern void GetTemplateCount([In] int AFPHandle, [In, Out] ref int AOneToOneCnt, [In, Out] ref int ATotalCnt);
        /// <summary>
        /// Score and ProcessedFPNumber come back through ref. The two following members differ only
        /// in giving the verification template as a file path or a string.
        /// </summary>
        [DispId(0x40), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int IdentificationInFPCacheDB([In] int fpcHandle, [In, MarshalAs(UnmanagedType.Struct)] object pVerTemplate, [In, Out] ref int Score, [In, Out] ref int ProcessedFPNumber);
        [DispId(0x41), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int IdentificationFromFileInFPCacheDB([In] int fpcHandle, [In, MarshalAs(UnmanagedType.BStr)] string pVerTemplateFile, [In, Out] ref int Score, [In, Out] ref int ProcessedFPNumber);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x42)]
        public virtual extern int IdentificationFromStrInFPCacheDB([In] int fpcHandle, [In, MarshalAs(UnmanagedType.BStr)] string AVerTemplateStr, [In, Out] ref int Score, [In, Out] ref int ProcessedFPNumber);
        /// <summary>
        /// Takes a cache handle of the same int kind used by the FPCacheDB members, plus a score.
        /// </summary>
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetAutoIdentifyPara([In] bool AAutoIdentify, [In] int ACacheDBHandle, [In] int AScore);
        [DispId(0x29), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetImageDirection([In] bool AIsImageChange);
        [DispId(0x22), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsOneToOneTemplateFile([In, MarshalAs(UnmanagedType.BStr)] string ATemplateFileName);
        [DispId(0x3a), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ModifyTemplateFile([In, MarshalAs(UnmanagedType.BStr)] string ATemplateFileName, [In] bool AOneToOne);
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3b)]
        public virtual extern object GetVerTemplate();
        [DispId(60), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetVerScore();
        [DispId(0x3f), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool AddImageFile([In, MarshalAs(UnmanagedType.BStr)] string AFileName, [In] int ADPI);
        /// <summary>
        /// ADoLearning is an int here, whereas VerFinger and its variants take it as a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x43)]
        public virtual extern void SetOneToOnePara([In] int ADoLearning, [In] int AMatchSecurity);
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x44)]
        public virtual extern object CompressTemplate([In, MarshalAs(UnmanagedType.BStr)] string ATemplate);
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(70)]
        public virtual extern object ConvertAttTemplate([In, MarshalAs(UnmanagedType.Struct)] object ATemplate);
        /// <summary>
        /// The bitmap handle travels as an int through OLE_HANDLE. The valid area is given as two
        /// corners, X1/Y1 and X2/Y2, followed by the DPI.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xc9)]
        public virtual extern bool AddBitmap([In, ComAliasName("stdole.OLE_HANDLE")] int BitmapHandle, [In] int ValidRectX1, [In] int ValidRectY1, [In] int ValidRectX2, [In] int ValidRectY2, [In] int DPI);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xca)]
        public virtual extern void UsingXTFTemplate([In] bool ADoUsingXTFTemplate);
        /// <summary>
        /// AOriImageBuf is marshalled as an ANSI null-terminated char pointer, while
        /// ExtractImageFromURU passes its image as a BSTR. Size goes separately as an int, and
        /// iResult is a ref VARIANT that may be replaced.
        /// </summary>
        [DispId(0x45), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int ExtractImageFromURU4000([In, MarshalAs(UnmanagedType.LPStr)] string AOriImageBuf, [In] int Size, [In] bool AAutoIdentify, [MarshalAs(UnmanagedType.Struct), Out, In] ref object iResult);
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0xcc), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object ConvertToBiokey([In, MarshalAs(UnmanagedType.Struct)] object OriTemplate);
        /// <summary>
        /// The template string is written through the ref ADest, and the bool is returned
        /// separately. GenVerTemplateAsStringFromFile uses the same shape.
        /// </summary>
        [DispId(0xcd), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GenRegTemplateAsStringFromFile([In, MarshalAs(UnmanagedType.BStr)] string AImageFileName, [In] int ADPI, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string ADest);
        [DispId(0xce), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GenVerTemplateAsStringFromFile([In, MarshalAs(UnmanagedType.BStr)] string AImageFileName, [In] int ADPI, [Out, In, MarshalAs(UnmanagedType.BStr)] ref string ADest);
        /// <summary>
        /// Has the same parameters and result as ExtractImageFromURU4000, except that the image is
        /// marshalled as a BSTR.
        /// </summary>
        [DispId(0x2b3), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int ExtractImageFromURU([In, MarshalAs(UnmanagedType.BStr)] string AOriImageStr, [In] int Size, [In] bool AAutoIdentify, [MarshalAs(UnmanagedType.Struct), Out, In] ref object iResult);
    }
}
