namespace ZKFPEngXControl
{
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// IZKFPEngX Interface
    /// </summary>
    [ComImport]
    [Guid("161A8D2D-3DDE-4744-BA38-08F900D10D6D")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IZKFPEngX
    {
        
        /// <summary>
        /// VerFinger Method (Obsoleted)
        /// </summary>
        /// <param name="regTemplate">The given template for finger veification</param>
        /// <param name="verTemplate">The template to be verified</param>
        /// <param name="ADoLearning">Self-learning on or off</param>
        /// <param name="ARegFeatureChanged">If the source template is in TEMPLATE_TYPE_ZK9_UPEK mode, the ARegFeatureChanged indicates whether the source template has been updated</param>
        /// <retval>TRUE when the verification is true, FALSE when the verification is false</retval>
        [DispId(8)]
        bool VerFinger(ref object regTemplate, object verTemplate, bool ADoLearning, ref bool ARegFeatureChanged);
        
        /// <summary>
        /// VerRegFingerFile Method (Obsoleted)
        /// </summary>
        /// <param name="regTemplateFile">Specifies the template file, the file to be compared with</param>
        /// <param name="verTemplate">The template to be verified</param>
        /// <param name="ADoLearning">Self-learning on or off</param>
        /// <param name="ARegFeatureChanged">If the source template file is in TEMPLATE_TYPE_ZK9_UPEK mode, the ARegFeatureChanged indicates whether the source template has been updated</param>
        /// <retval>TRUE when the verification is true, FALSE when the verification is false</retval>
        [DispId(10)]
        bool VerRegFingerFile([MarshalAs(UnmanagedType.BStr)] string regTemplateFile, object verTemplate, bool ADoLearning, ref bool ARegFeatureChanged);
        
        /// <summary>
        /// PrintImageAt Method
        /// </summary>
        /// <param name="hdc">The GDI context to be drawn</param>
        /// <param name="x">Specifies the logical x-coordinate of the upper-left corner of the destination rectangle</param>
        /// <param name="y">Specifies the logical y-coordinate of the upper-left corner of the destination rectangle</param>
        /// <param name="aWidth">Specifies the logical width of the destination rectangle</param>
        /// <param name="aHeight">Specifies the logical height of the destination rectangle</param>
        /// <retval>The function return nothing</retval>
        [DispId(12)]
        void PrintImageAt([ComAliasName("stdole.OLE_HANDLE")] int hdc, int x, int y, int aWidth, int aHeight);
        
        /// <summary>
        /// PrintImageEllipseAt Method
        /// </summary>
        /// <param name="hdc">The GDI context to be drawn</param>
        /// <param name="x">Specifies the logical x-coordinate of the upper-left corner of the destination rectangle</param>
        /// <param name="y">Specifies the logical y-coordinate of the upper-left corner of the destination rectangle</param>
        /// <param name="aWidth">Specifies the logical width of the destination rectangle</param>
        /// <param name="aHeight">Specifies the logical height of the destination rectangle</param>
        /// <param name="bkColor">Specifies the color to fill the background of the image</param>
        /// <retval>The function return nothing</retval>
        [DispId(13)]
        void PrintImageEllipseAt([ComAliasName("stdole.OLE_HANDLE")] int hdc, int x, int y, int aWidth, int aHeight, [ComAliasName("stdole.OLE_COLOR")] uint bkColor);
        
        /// <summary>
        /// BeginEnroll Method
        /// </summary>
        /// <retval>The function return nothing</retval>
        [DispId(14)]
        void BeginEnroll();
        
        /// <summary>
        /// SaveTemplate Method (Obsoleted)
        /// </summary>
        /// <param name="FileName">The name of the file to be saved</param>
        /// <param name="ATemplate">The template to be saved</param>
        /// <retval>TRUE when the operation is successful, FALSE when the operation is not successful</retval>
        [DispId(18)]
        bool SaveTemplate([MarshalAs(UnmanagedType.BStr)] string FileName, object ATemplate);
        
        /// <summary>
        /// SaveBitmap Method
        /// </summary>
        /// <param name="FileName">The name of the bitmap file to be saved</param>
        /// <retval>The function return nothing</retval>
        [DispId(22)]
        void SaveBitmap([MarshalAs(UnmanagedType.BStr)] string FileName);
        
        /// <summary>
        /// SaveJPG Method
        /// </summary>
        /// <param name="FileName">The name of the file to be saved</param>
        /// <retval>The function return nothing</retval>
        [DispId(24)]
        void SaveJPG([MarshalAs(UnmanagedType.BStr)] string FileName);
        
        /// <summary>
        /// InitEngine Method
        /// </summary>
        /// <retval>0 if success; not 0 if failure. Value can be as [-12-INIT_FAIL,-11-UNABLE_CONNECT, 27-NOT_GENUINE,28-EMPTY_ID_NOMATCH,29-BEYOND_MAX_ID,30-DB_IS_NOT_INIT,51-MEM_NOT_ENOUGH,52-INVALID_PARAM,53-LOAD_DLL_FAIL],defined in the file of errors.chm</retval>
        [DispId(26)]
        int InitEngine();

        /// <summary>
        /// CancelEnroll Method
        /// </summary>
        /// <retval>The function return nothing</retval>
        [DispId(1)]
        void CancelEnroll();
        
        /// <summary>
        /// CreateFPCacheDB Method
        /// </summary>
        /// <retval>0 if success; not 0 if failure.</retval>
        [DispId(9)]
        int CreateFPCacheDB();
        
        /// <summary>
        /// FreeFPCacheDB Method
        /// </summary>
        /// <param name="fpcHandle">The identity of the memory finger database cache that was created</param>
        /// <retval>The function return nothing</retval>
        [DispId(11)]
        void FreeFPCacheDB(int fpcHandle);
        
        /// <summary>
        /// AddRegTemplateToFPCacheDB Method
        /// </summary>
        /// <param name="fpcHandle">The identity of the memory finger database cache that was created</param>
        /// <param name="FPID">The identity to be given of the template</param>
        /// <param name="pRegTemplate">The given template to be added in the memory. The template must be in TEMPLATE_TYPE_ZK or TEMPLATE_TYPE_ZK9_UPEK mode</param>
        /// <retval>0 if success; not 0 if failure. Value can be as [50-DB_IS_FULL ,52-INVALID_PARAM] , defined in the file of errors.chm</retval>
        [DispId(15)]
        int AddRegTemplateToFPCacheDB(int fpcHandle, int FPID, object pRegTemplate);

        /// <summary>
        /// RemoveRegTemplateFromFPCacheDB Method
        /// </summary>
        /// <param name="fpcHandle">The identity of the memory finger database cache that was created</param>
        /// <param name="FPID">Specifies the identity to be removed of the template</param>
        /// <retval>0 if success; not 0 if failure. Value can be as [31- NO_REG_TEMPLATES ,52-INVALID_PARAM] , defined in the file of errors.chm</retval>
        [DispId(16)]
        int RemoveRegTemplateFromFPCacheDB(int fpcHandle, int FPID);
        
        /// <summary>
        /// AddRegTemplateFileToFPCacheDB Method
        /// </summary>
        /// <param name="fpcHandle">The identity of the memory finger database cache that was created</param>
        /// <param name="FPID">The identity to be given of the template</param>
        /// <param name="pRegTemplateFile">Specifies the name of the template file to be added. The template must be in TEMPLATE_TYPE_ZK or TEMPLATE_TYPE_ZK9_UPEK mode</param>
        /// <retval>0 if success; not 0 if failure. Value can be as [50-DB_IS_FULL ,52-INVALID_PARAM] , defined in the file of errors.chm</retval>
        [DispId(20)]
        int AddRegTemplateFileToFPCacheDB(int fpcHandle, int FPID, [MarshalAs(UnmanagedType.BStr)] string pRegTemplateFile);
        
        /// <summary>
        /// DongleIsExist Method (Obsoleted)
        /// </summary>
        /// <retval>Returns TRUE if an dongle exists, FALSE if NOT</retval>
        [DispId(23)]
        bool DongleIsExist();
        
        /// <summary>
        /// DongleUserID Method (Obsoleted)
        /// </summary>
        /// <retval>Returns a user ID of an dongle exists, -1 if NOT</retval>
        [DispId(28)]
        int DongleUserID();
        
        /// <summary>
        /// DongleSeed Method (Obsoleted)
        /// </summary>
        /// <param name="lp2">Pointer to secret keys</param>
        /// <param name="p1">Pointer to the seed product 1</param>
        /// <param name="p2">Pointer to the seed product 2</param>
        /// <param name="p3">Pointer to the seed product 3</param>
        /// <param name="p4">Pointer to the seed product 4</param>
        /// <retval>TRUE when successful, FALSE when fails</retval>
        [DispId(29)]
        bool DongleSeed([In(), Out()] ref int lp2, [In(), Out()] ref int p1, [In(), Out()] ref int p2, [In(), Out()] ref int p3, [In(), Out()] ref int p4);
        
        /// <summary>
        /// DongleMemRead Method (Obsoleted)
        /// </summary>
        /// <param name="p1">Pointer to a key value, valid value: 0,1,2</param>
        /// <param name="p2">Pointer to the address to be read, valid value: 0-63336(0-OFFSET_BEGIN_RANDOMBLOCK)</param>
        /// <param name="buf">Buffer, with 24-byte length</param>
        /// <retval>TRUE when successful, FALSE when fails</retval>
        [DispId(30)]
        bool DongleMemRead([In(), Out()] ref int p1, [In(), Out()] ref int p2, [In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object buf);
        
        /// <summary>
        /// DongleMemWrite Method (Obsoleted)
        /// </summary>
        /// <param name="p1">Pointer to a key value, valid value: 0,1,2</param>
        /// <param name="p2">Pointer to the address to be read, valid value: 0-63336(0-OFFSET_BEGIN_RANDOMBLOCK)</param>
        /// <param name="buf">Buffer, with 24-byte length</param>
        /// <retval>TRUE when successful, FALSE when fails</retval>
        [DispId(38)]
        bool DongleMemWrite([In(), Out()] ref int p1, [In(), Out()] ref int p2, [In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object buf);
        
        /// <summary>
        /// VerFingerFromFile Method (Obsoleted)
        /// </summary>
        /// <param name="regTemplateFile">Specifies the template file, the file to be compared with</param>
        /// <param name="verTemplateFile">Specifies the template file(before snap image), the file to be compare</param>
        /// <param name="ADoLearning">Self-learning on or off</param>
        /// <param name="ARegFeatureChanged">If the source regTemplateFile is in TEMPLATE_TYPE_ZK9_UPEK mode, the ARegFeatureChanged indicates whether the regTemplateFile has been updated</param>
        /// <retval>TRUE when the verification is true, FALSE when the verification is false</retval>
        [DispId(42)]
        bool VerFingerFromFile([MarshalAs(UnmanagedType.BStr)] string regTemplateFile, [MarshalAs(UnmanagedType.BStr)] string verTemplateFile, bool ADoLearning, ref bool ARegFeatureChanged);
        
        /// <summary>
        /// GetTemplate Method (Obsoleted)
        /// </summary>
        /// <retval>Pointer to the current enrolled template</retval>
        [DispId(45)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetTemplate();
        
        /// <summary>
        /// GetFingerImage Method (Obsoleted)
        /// </summary>
        /// <param name="AFingerImage">The output parameter of the the bitmapdata, it can be used to draw</param>
        /// <retval>TRUE when the finger image is got, FALSE when the finger image is not got</retval>
        [DispId(46)]
        bool GetFingerImage([In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object AFingerImage);
        
        /// <summary>
        /// IsOneToOneTemplate Method (Obsoleted)
        /// </summary>
        /// <param name="ATemplate">The template to be checked</param>
        /// <retval>TRUE when the template is oneToOne mode type, FALSE when the template is not</retval>
        [DispId(7)]
        bool IsOneToOneTemplate([MarshalAs(UnmanagedType.Struct)] object ATemplate);
        
        /// <summary>
        /// ModifyTemplate Method (Obsoleted)
        /// </summary>
        /// <param name="ATemplate">Source template, must be TEMPLATE_TYPE_ZK9_UPEK non-OneToOne mode</param>
        /// <param name="AOneToOne">Specifies Destination template type mode, True - OneToOne mode, False - 9.0 std mode</param>
        /// <retval>The function return nothing</retval>
        [DispId(25)]
        void ModifyTemplate([In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object ATemplate, bool AOneToOne);

        /// <summary>
        /// FlushFPImages Method
        /// </summary>
        /// <retval>The function return nothing</retval>
        [DispId(19)]
        void FlushFPImages();
        
        /// <summary>
        /// DecodeTemplate Method (Obsoleted)
        /// </summary>
        /// <param name="ASour">The Template in string format of base64</param>
        /// <param name="ADest">The Template in OBMEVAN format(Obtain from SDK)</param>
        /// <retval>TRUE when the operation is successful, FALSE when the operation is not successful</retval>
        [DispId(2)]
        bool DecodeTemplate([MarshalAs(UnmanagedType.BStr)] string ASour, [In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object ADest);
        
        /// <summary>
        /// EncodeTemplate Method (Obsoleted)
        /// </summary>
        /// <param name="ASour">The Template Data in OBMEVAN format(another name: DLL format)</param>
        /// <param name="ADest">The Template in string format of base64</param>
        /// <retval>TRUE when the operation is successful, FALSE when the operation is not successful</retval>
        [DispId(3)]
        bool EncodeTemplate([MarshalAs(UnmanagedType.Struct)] object ASour, [In(), Out(), MarshalAs(UnmanagedType.BStr)] ref string ADest);

        /// <summary>
        /// BeginCapture Method
        /// </summary>
        /// <retval>The function return nothing</retval>
        [DispId(4)]
        void BeginCapture();
        
        /// <summary>
        /// CancelCapture
        /// </summary>
        /// <retval>The function return nothing</retval>
        [DispId(5)]
        void CancelCapture();
        
        /// <summary>
        /// EndEngine Method
        /// </summary>
        /// <retval>The function return nothing</retval>
        [DispId(27)]
        void EndEngine();
        
        /// <summary>
        /// DecodeTemplate1 Method
        /// </summary>
        /// <param name="ASour">The template in string format of base64</param>
        /// <retval>The decoded template</retval>
        [DispId(31)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object DecodeTemplate1([MarshalAs(UnmanagedType.BStr)] string ASour);
        
        /// <summary>
        /// EncodeTemplate1 Method 
        /// </summary>
        /// <param name="ASour">The Template data in OBMEVAN format(another name: DLL format)</param>
        /// <retval>The template in string format of base64</retval>
        [DispId(33)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string EncodeTemplate1([MarshalAs(UnmanagedType.Struct)] object ASour);
        
        /// <summary>
        /// AddRegTemplateStrToFPCacheDB Method
        /// </summary>
        /// <param name="fpcHandle">The identity of the memory finger database cache that was created</param>
        /// <param name="FPID">The identity to be given of the template</param>
        /// <param name="ARegTemplateStr">Specifies the registered template to be added, the template must be in TEMPLATE_TYPE_ZK or TEMPLATE_TYPE_ZK9_UPEK mode</param>
        /// <retval>0 if success; not 0 if failure. Value can be as [50-DB_IS_FULL ,52-INVALID_PARAM] , defined in the file of errors.chm</retval>
        [DispId(35)]
        int AddRegTemplateStrToFPCacheDB(int fpcHandle, int FPID, [MarshalAs(UnmanagedType.BStr)] string ARegTemplateStr);
        
        /// <summary>
        /// VerFingerFromStr Method
        /// </summary>
        /// <param name="regTemplateStr">The registered template in string type</param>
        /// <param name="verTemplateStr">Specifies the snapped template as a string, the template to be verify</param>
        /// <param name="ADoLearning">Indicate whether to enable self-learning; True - Enable, False - Disable</param>
        /// <param name="ARegFeatureChanged">Indicate whether the regTemplateStr has been updated</param>
        /// <retval>TRUE when the verification is true, FALSE when the verification is false</retval>
        [DispId(36)]
        bool VerFingerFromStr([In(), Out(), MarshalAs(UnmanagedType.BStr)] ref string regTemplateStr, [MarshalAs(UnmanagedType.BStr)] string verTemplateStr, bool ADoLearning, ref bool ARegFeatureChanged);
        
        /// <summary>
        /// GetTemplateAsString Method
        /// </summary>
        /// <retval>Returns the current enrolled template</retval>
        [DispId(39)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetTemplateAsString();
        
        /// <summary>
        /// IsOneToOneTemplateStr Method
        /// </summary>
        /// <param name="ATemplate">The template as a string, the template to be checked</param>
        /// <retval>TRUE when the template is OneToOne type, otherwise returns FALSE</retval>
        [DispId(48)]
        bool IsOneToOneTemplateStr([MarshalAs(UnmanagedType.BStr)] string ATemplate);
        
        /// <summary>
        /// ModifyTemplateStr Method
        /// </summary>
        /// <param name="ATemplate">The template as a string</param>
        /// <param name="AOneToOne">Specify the destination template type mode; True - OneToOne mode, False - 9.0 std mode</param>
        /// <retval>The function return nothing</retval>
        [DispId(57)]
        void ModifyTemplateStr([In(), Out(), MarshalAs(UnmanagedType.BStr)] ref string ATemplate, bool AOneToOne);
        
        /// <summary>
        /// SaveTemplateStr Method (Obsoleted)
        /// </summary>
        /// <param name="FileName">Specifies the name of the file to be saved</param>
        /// <param name="ATemplateStr">Specifies the template to be saved</param>
        /// <retval>The function return nothing</retval>
        [DispId(61)]
        void SaveTemplateStr([MarshalAs(UnmanagedType.BStr)] string FileName, [MarshalAs(UnmanagedType.BStr)] string ATemplateStr);

        /// <summary>
        /// GetTemplateCount Method
        /// </summary>
        /// <param name="AFPHandle">Specifies the identity of the memory template database cache</param>
        /// <param name="AOneToOneCnt">OneToOne template count loaded</param>
        /// <param name="ATotalCnt">Total count loaded</param>
        /// <retval>The function return nothing</retval>
        [DispId(62)]
        void GetTemplateCount(int AFPHandle, [In(), Out()] ref int AOneToOneCnt, [In(), Out()] ref int ATotalCnt);
        
        /// <summary>
        /// IdentificationInFPCacheDB Method
        /// </summary>
        /// <param name="fpcHandle">The identity of the memory finger database cache that was created</param>
        /// <param name="pVerTemplate">Specifies the template to be verify (OneToOne or 9.0)</param>
        /// <param name="Score">Specifies the max score that in identification</param>
        /// <param name="ProcessedFPNumber">Specifies the position of the max identification template</param>
        /// <retval>The template id when identification success, NULL if identification failure</retval>
        [DispId(64)]
        int IdentificationInFPCacheDB(int fpcHandle, [MarshalAs(UnmanagedType.Struct)] object pVerTemplate, [In(), Out()] ref int Score, [In(), Out()] ref int ProcessedFPNumber);
        
        /// <summary>
        /// IdentificationFromFileInFPCacheDB Method
        /// </summary>
        /// <param name="fpcHandle">The identity of the memory finger database cache that was created</param>
        /// <param name="pVerTemplateFile">Specifies the template file to be verify (OneToOne or 9.0)</param>
        /// <param name="Score">Specifies the max score that in identification</param>
        /// <param name="ProcessedFPNumber">Specifies the position of the max identification template</param>
        /// <retval>Returns template id when identification success, NULL when identification failure</retval>
        [DispId(65)]
        int IdentificationFromFileInFPCacheDB(int fpcHandle, [MarshalAs(UnmanagedType.BStr)] string pVerTemplateFile, [In(), Out()] ref int Score, [In(), Out()] ref int ProcessedFPNumber);
        
        /// <summary>
        /// IdentificationFromStrInFPCacheDB Method
        /// </summary>
        /// <param name="fpcHandle">The identity of the memory finger database cache that was created</param>
        /// <param name="AVerTemplateStr">Specifies the template as a string to be verify (OneToOne or 9.0)</param>
        /// <param name="Score">Specifies the max score that in identification</param>
        /// <param name="ProcessedFPNumber">Specifies the position of the max identification template</param>
        /// <retval>Returns template id when identification success, NULL if identification failure</retval>
        [DispId(66)]
        int IdentificationFromStrInFPCacheDB(int fpcHandle, [MarshalAs(UnmanagedType.BStr)] string AVerTemplateStr, [In(), Out()] ref int Score, [In(), Out()] ref int ProcessedFPNumber);
        
        /// <summary>
        /// SetAutoIdentifyPara Method (Obsoleted)
        /// </summary>
        /// <param name="AAutoIdentify">Specifies the mode of auto identification; True - identify when snap the finger, False - do not identify</param>
        /// <param name="ACacheDBHandle">Specifies the identity of the memory finger database cache that was created</param>
        /// <param name="AScore">Specifies the max score that in identification</param>
        /// <retval>The function return nothing</retval>
        [DispId(17)]
        void SetAutoIdentifyPara(bool AAutoIdentify, int ACacheDBHandle, int AScore);
        
        /// <summary>
        /// SetImageDirection Method
        /// </summary>
        /// <param name="AIsImageChange">True means the image up and down will be filpped, False otherwise</param>
        /// <retval>The function return nothing</retval>
        [DispId(41)]
        void SetImageDirection(bool AIsImageChange);
        
        /// <summary>
        /// IsOneToOneTemplateFile Method (Obsoleted)
        /// </summary>
        /// <param name="ATemplateFileName">Specifies the name of the template file to be check</param>
        /// <retval>TRUE when the template file is OneToOne type, otherwise returns FALSE</retval>
        [DispId(34)]
        bool IsOneToOneTemplateFile([MarshalAs(UnmanagedType.BStr)] string ATemplateFileName);
        
        /// <summary>
        /// ModifyTemplateFile Method (Obsoleted)
        /// </summary>
        /// <param name="ATemplateFileName">Specifies the name of the template file</param>
        /// <param name="AOneToOne">Specifies the destination template type mode; True - OneToOne mode, False - 9.0 std mode</param>
        /// <retval>The function return nothing</retval>
        [DispId(58)]
        void ModifyTemplateFile([MarshalAs(UnmanagedType.BStr)] string ATemplateFileName, bool AOneToOne);
        
        /// <summary>
        /// GetVerTemplate Method (Obsoleted)
        /// </summary>
        /// <retval>Returns the most recent snapped template, which used to be verified, in TEMPLATE_TYPE_ZK9_UPEK mode</retval>
        [DispId(59)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetVerTemplate();
        
        /// <summary>
        /// GetVerScore Method (Obsoleted)
        /// </summary>
        /// <retval>Returns the score of finger verification</retval>
        [DispId(60)]
        int GetVerScore();

        /// <summary>
        /// AddImageFile Method (Obsoleted)
        /// </summary>
        /// <param name="AFileName">The name of the file to be obtained</param>
        /// <param name="ADPI">The DPI to be set by the GetTemplate operation</param>
        /// <retval>TRUE when the operation is successful, FALSE when the operation is not successful</retval>
        [DispId(63)]
        bool AddImageFile([MarshalAs(UnmanagedType.BStr)] string AFileName, int ADPI);
        
        /// <summary>
        /// SetOneToOnePara Method (Obsoleted)
        /// </summary>
        /// <param name="ADoLearning">Whether self-learning is on; 0 - Disable, 1 - Enable</param>
        /// <param name="AMatchSecurity">Specifies the match security level</param>
        /// <retval>The function return nothing</retval>
        [DispId(67)]
        void SetOneToOnePara(int ADoLearning, int AMatchSecurity);
        
        /// <summary>
        /// CompressTemplate Method (Obsoleted)
        /// </summary>
        /// <param name="ATemplate">Source template, must be Oneto_OneMode type</param>
        /// <retval>The compressed template</retval>
        [DispId(68)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object CompressTemplate([MarshalAs(UnmanagedType.BStr)] string ATemplate);
        
        /// <summary>
        /// ConvertAttTemplate Method (Obsoleted)
        /// </summary>
        /// <param name="ATemplate">Source template, must be OneToOne type</param>
        /// <retval>The attendance template</retval>
        [DispId(70)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ConvertAttTemplate([MarshalAs(UnmanagedType.Struct)] object ATemplate);

        /// <summary>
        /// AddBitmap Method (Obsoleted)
        /// </summary>
        /// <param name="BitmapHandle">The handle of the image to be added</param>
        /// <param name="ValidRectX1">The first x-coordinate of the valid region in the image</param>
        /// <param name="ValidRectY1">The first y-coordinate of the valid region in the image</param>
        /// <param name="ValidRectX2">The second x-coordinate of the valid region in the image</param>
        /// <param name="ValidRectY2">The second y-coordinate of the valid region in the image</param>
        /// <param name="DPI">The DPI of the image to be added</param>
        /// <retval>TRUE when the operation is successful, FALSE when the operation is not successful</retval>
        [DispId(201)]
        bool AddBitmap([ComAliasName("stdole.OLE_HANDLE")] int BitmapHandle, int ValidRectX1, int ValidRectY1, int ValidRectX2, int ValidRectY2, int DPI);
        
        /// <summary>
        /// UsingXTFTemplate Method (Obsoleted)
        /// </summary>
        /// <param name="ADoUsingXTFTemplate">Using XTF template format or not; True - using, False - no</param>
        /// <retval>The function return nothing</retval>
        [DispId(202)]
        void UsingXTFTemplate(bool ADoUsingXTFTemplate);
        
        /// <summary>
        /// ExtractImageFromURU4000 Method (Obsoleted)
        /// </summary>
        /// <param name="AOriImageBuf">The original image data buffer</param>
        /// <param name="Size">Specifies the original image data buffer size</param>
        /// <param name="AAutoIdentify">Whether enable auto identify the image; Ture - Enable, False - Disable</param>
        /// <param name="iResult">The result if autoidentify is enable, otherwise is negative</param>
        /// <retval>0 if success; not 0 if failure. Value can be as [1-returns normally but bad image, 2-bad data format],defined in the file of errors.chm</retval>
        [DispId(69)]
        int ExtractImageFromURU4000([MarshalAs(UnmanagedType.LPStr)] string AOriImageBuf, int Size, bool AAutoIdentify, [In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object iResult);
        
        /// <summary>
        /// ConvertToBiokey Method
        /// </summary>
        /// <param name="OriTemplate">The template to be converted</param>
        /// <retval>The converted template</retval>
        [DispId(204)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ConvertToBiokey([MarshalAs(UnmanagedType.Struct)] object OriTemplate);
        
        /// <summary>
        /// GenRegTemplateAsStringFromFile Method
        /// </summary>
        /// <param name="AImageFileName">The image file name to be converted to a registered template</param>
        /// <param name="ADPI">The DPI to be set when getting the template</param>
        /// <param name="ADest">The returned registered template as a string</param>
        /// <retval>TRUE when the operation is successful, FALSE when the operation is not successful</retval>
        [DispId(205)]
        bool GenRegTemplateAsStringFromFile([MarshalAs(UnmanagedType.BStr)] string AImageFileName, int ADPI, [In(), Out(), MarshalAs(UnmanagedType.BStr)] ref string ADest);

        /// <summary>
        /// GenVerTemplateAsStringFromFile Method
        /// </summary>
        /// <param name="AImageFileName">The image file name to be converted to a verify template</param>
        /// <param name="ADPI">The DPI to be set when getting the template</param>
        /// <param name="ADest">The returned verify template as a string</param>
        /// <retval>TRUE when the operation is successful, FALSE when the operation is not successful</retval>
        [DispId(206)]
        bool GenVerTemplateAsStringFromFile([MarshalAs(UnmanagedType.BStr)] string AImageFileName, int ADPI, [In(), Out(), MarshalAs(UnmanagedType.BStr)] ref string ADest);

        /// <summary>
        /// ExtractImageFromURU Method
        /// </summary>
        /// <param name="AOriImageStr">The original image string to be changed</param>
        /// <param name="Size">Specifies the original image data string size</param>
        /// <param name="AAutoIdentify">Whether enable auto identify the image; Ture - Enable, False - Disable</param>
        /// <param name="iResult">The result if autoidentify is enable, otherwise is negative</param>
        /// <retval>0 if success; not 0 if failure. Value can be as [1-returns normally but bad image, 2-bad data format],defined in the file of errors.chm</retval>
        [DispId(691)]
        int ExtractImageFromURU([MarshalAs(UnmanagedType.BStr)] string AOriImageStr, int Size, bool AAutoIdentify, [In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object iResult);
    }
}
