/*
 * Loads a printer library assembly at runtime and exposes its objects through typed C# wrappers
 * that reach it only by reflection. PICLibIF's constructor chooses a DLL by process pointer size
 * and runtime major version, loads it from the install path, then creates and initializes the
 * library's main object. It then reads three sub-objects from that object and wraps each with the
 * matching type from the same module. Every wrapper derives from PICBase, which keeps the target
 * object and its Type and resolves each property or method by name on every call. Public members
 * other than constructors swallow exceptions and fall back to fixed values (0, false, "", an empty
 * list or Operation.ERR_FAIL), and out parameters are read back from the argument array after
 * invocation.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Xml.XPath;
using System.Windows.Forms;

namespace SolneTro
{
    /// <summary>
    /// reflectionを容易に解決するためのクラス
    /// </summary>
    abstract class PICBase
    {
        /// <summary>
        /// The library object that every reflective call targets. PICLibIF's constructor sets it
        /// for the root object, and the two-argument constructor sets it for each sub-object
        /// wrapper.
        /// </summary>
        protected Object _object;
        /// <summary>
        /// Type used to look up members by name. It must be the type of _object, because
        /// GetProperty and CallMethod resolve on it and then invoke on _object.
        /// </summary>
        protected Type _type;

        /// <summary>
        /// Leaves _object and _type null, so a derived class using this constructor has to assign
        /// both before any GetProperty, SetProperty or CallMethod call, as PICLibIF's constructor
        /// does.
        /// </summary>
        public PICBase()
        { 
        }

        /// <summary>
        /// Used by the sub-object wrappers: obj comes from a property of the root library object,
        /// and type comes from the same loaded module.
        /// </summary>
        public PICBase( Object obj, Type type )
        {
            _object = obj;
            _type = type;
        }

        /// <summary>
        /// プロパティを呼び出す
        /// </summary>
        /// <typeparam name="T">戻り値</typeparam>
        /// <returns>プロパティの値</returns>
        protected T GetProperty<T>( string in_PropertyName )
        {
            // Type.GetProperty(string) finds public properties only and returns null for an
            // unknown name. A misspelled or absent name therefore fails on the next line with
            // NullReferenceException, which the public wrappers catch.
            PropertyInfo pi = _type.GetProperty( in_PropertyName );
            // The cast unboxes exactly: a property declared as int can be read with T as int or
            // object but not as long. A mismatch throws InvalidCastException.
            return (T)pi.GetValue( _object, null );
        }

        protected void SetProperty( string in_PropertyName, object in_obj )
        {
            PropertyInfo pi = _type.GetProperty( in_PropertyName );
            // SetValue throws ArgumentException for a value the property cannot accept. The
            // DrvSettingIF setters swallow that exception, so a rejected write gives no sign.
            pi.SetValue( _object, in_obj, null );
        }

        /// <summary>
        /// メソッドを呼び出す
        /// </summary>
        /// <typeparam name="T">戻り値</typeparam>
        /// <param name="in_MethodName">メソッド名</param>
        /// <param name="in_obj">引数配列</param>
        /// <returns>戻り値</returns>
        protected T CallMethod<T>( string in_MethodName, object[] in_obj )
        {
            // Type.GetMethod(string) throws AmbiguousMatchException when the target has several
            // public overloads of the name, and it returns null when there are none. The callers
            // catch both outcomes as exceptions.
            MethodInfo mi = _type.GetMethod( in_MethodName );
            // Invoke writes ref and out results back into in_obj, which is how the wrappers read
            // out values from the array after this call. An exception inside the target arrives
            // wrapped in TargetInvocationException, and null stands for an empty argument list.
            return (T)mi.Invoke( _object, in_obj );
        }


    }
    
    /// <summary>
    /// Root wrapper: loads the library, keeps its main object in the base fields and exposes the
    /// three sub-objects as separate wrappers.
    /// </summary>
    class PICLibIF : PICBase
    {
        /// <summary>
        /// Assigned once in the constructor; the private setters keep callers from replacing them.
        /// </summary>
        public DrvSpecIF DrvSpec { get; private set; }
        public DrvSettingIF DrvSetting { get; private set; }
        public PrnStatusIF PrnStatus { get; private set; }
        
        /// <summary>
        /// strInstallPath is joined to the DLL file name with no separator added, so it must end
        /// with a directory separator. Nothing here is caught: a missing file, an absent type or a
        /// failing InitializeLibrary throws out of the constructor.
        /// </summary>
        public PICLibIF( string strInstallPath )
        {
            // Marshal.SizeOf(IntPtr) gives the pointer size in bytes: 8 in a 64-bit process and 4
            // in a 32-bit one, which the nBit == 8 test below checks.
            int nBit = Marshal.SizeOf( typeof( IntPtr ) );  //bit数を判定

            //バージョンを判定(3系と4系)
            string ver = RuntimeEnvironment.GetSystemVersion();
            // pos is the length of the major-version digits after the leading character. For a
            // runtime version string "v4.0.30319" the first '.' is at index 2, so pos is 1. If
            // neither '.' nor ',' appears, pos falls back to 1.
            int pos = (ver.IndexOf( '.' ) != -1) ? ver.IndexOf( '.' ) - 1 : 
                      (ver.IndexOf( ',' ) != -1) ? ver.IndexOf( ',' ) - 1 : 1;
            // Substring starts at index 1 to skip the leading 'v', so the example above parses "4"
            // and nVer is 4. A span without digits makes int.Parse throw out of the constructor.
            int nVer = int.Parse( ver.Substring( 1, pos ) );

            //Bit数や.NET Frameworkのバージョンの条件分岐
            string strDllName;
            // Two tests give four DLL names: pointer size picks the 64 or 32 name, and nVer >= 4
            // picks the V40 name. For example, a 64-bit process on runtime 4 loads
            // PICLib64V40.dll.
            if( nBit == 8 )
            { 
                strDllName = (nVer >= 4)? "PICLib64V40.dll": "PICLib64.dll";
            }
            else
            {
                strDllName = (nVer >= 4) ? "PICLib32V40.dll" : "PICLib32.dll";
            }

            //LoadFromを使ってPICLibを読み込む
            Assembly piclibAsm = null;
            Module module = null;
            // The full path is the install folder plus the file name. strDllName keeps the bare
            // file name for the module lookup below.
            strInstallPath += strDllName;

            // The same nVer test later chooses the namespace for every type name, which keeps the
            // loaded DLL and the type names matched.
            piclibAsm = Assembly.LoadFrom( strInstallPath );
            // GetModule matches by module name, which for a single-file assembly is its file name.
            // A null result makes the GetType call below throw.
            module = piclibAsm.GetModule( strDllName );

            //クラスの作成
            _type   = (nVer >= 4)? module.GetType( "PICLibV40.CPICLib"    ): module.GetType( "PICLib.CPICLib" );
            // CreateInstance needs a public parameterless constructor on the chosen type. From
            // here on, the inherited GetProperty and CallMethod target this object.
            _object = Activator.CreateInstance( _type );

            //ライブラリの初期化
            MethodInfo mi = _type.GetMethod("InitializeLibrary");
            // InitializeLibrary is called with no arguments before the sub-object properties are
            // read, so those reads see an initialized library.
            mi.Invoke(_object, null);

            //各クラスのインスタンスを作成
            //機種依存クラス
            Object objDrvSpecIF = this.GetProperty<Object>( "DrvSpecIF" );

            // Each sub-object is read as a plain object from the root and then wrapped with its
            // type from the namespace (PICLibV40 or PICLib) that nVer chose, so lookups in the
            // wrapper resolve against the right type.
            this.DrvSpec = (nVer >= 4)? new DrvSpecIF( objDrvSpecIF, module.GetType( "PICLibV40.CDrvSpecIF"    ) ): 
                                        new DrvSpecIF( objDrvSpecIF, module.GetType( "PICLib.CDrvSpecIF" ) );
            
            //印刷設定情報クラス
            Object objDrvSettingIF = this.GetProperty<Object>("DrvSettingIF");

            // Same pattern for the print-settings object; writes through DrvSetting go to this
            // library object.
            this.DrvSetting = (nVer >= 4)? new DrvSettingIF( objDrvSettingIF, module.GetType( "PICLibV40.CDrvSettingIF"    ) ): 
                                           new DrvSettingIF( objDrvSettingIF, module.GetType( "PICLib.CDrvSettingIF" ) );
            
            //プリンタ状態クラス
            Object objPrnStatusIF = this.GetProperty<Object>( "PrnStatusIF" );

            // Same pattern again. If the root lacks a PrnStatusIF property, this read throws out
            // of the constructor, because the constructor has no catch.
            this.PrnStatus = (nVer >= 4)? new PrnStatusIF( objPrnStatusIF, module.GetType( "PICLibV40.CPrnStatusIF" ) ): 
                                                 new PrnStatusIF( objPrnStatusIF, module.GetType( "PICLib.CPrnStatusIF"    ) );
        }


        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="in_PrinterName">プリンタ名</param>
        /// <returns>true: 成功、false: 失敗</returns>
        public bool Init( string in_PrinterName )
        {
            try
            {
                // The printer name is the only argument. Any failure, whether a reflection error
                // or an exception inside the library's Init, is reported as false.
                object[] objAry = { in_PrinterName };
                return this.CallMethod<bool>( "Init", objAry );
            }
            catch
            { 
                return false;
            }
        }


        /// <summary>
        /// デバイスIDを取得する
        /// </summary>
        /// <param name="in_PrinterName">プリンタ名</param>
        /// <returns>成功時: デバイスID、失敗時: "" (要素数0の文字列)</returns>
        public string GetDeviceID( string in_PrinterName )
        {
            try
            {
                object[] objAry = { in_PrinterName };
                // The printer name is passed through, and every kind of failure returns the same
                // empty string.
                return this.CallMethod<string>( "GetDeviceID", objAry );
            }
            catch
            { 
                return "";
            }
        }


        /// <summary>
        /// 印刷開始処理。プレビューコントロールの初期化。
        /// </summary>
        /// <returns>開始に成功 -- true、それ以外 -- false</returns>
        /// <remarks>
        /// Previewプロパティにて、本メソッドBeginPrintの引数hWndにプレビューを指定しているかを伝えること。<br/>
        /// Previewプロパティがtrueの場合、引数hWndに値を入れて本メソッドをコールすることで、プレビューWindowが生成される。<br/>
        /// </remarks>
        public bool BeginPrint( IntPtr hWnd )
        {
            try
            {
                object[] objAry = { hWnd };
                // hWnd is boxed as an IntPtr and passed on as is, including IntPtr.Zero. A false
                // result covers both a refusal by the library and an exception.
                return this.CallMethod<bool>( "BeginPrint", objAry );
            }
            catch
            { 
                return false;
            }
        }


        /// <summary>
        /// 印刷終了処理
        /// </summary>
        /// <returns>処理に成功 -- true、それ以外 -- false</returns>
        public bool EndPrint()
        {
            try
            {
                // EndPrint takes no parameters, so null is passed as the argument array. An
                // exception maps to false, the same as a failure reported by the library.
                return this.CallMethod<bool>( "EndPrint", null );
            }
            catch
            { 
                return false;
            }
        }


        /// <summary>
        /// リソースを解放
        /// </summary>
        public void Dispose()
        {
            try
            {
                // The library's Dispose result is discarded and exceptions are ignored, so this
                // method always returns normally.
                this.CallMethod<Object>( "Dispose", null );
            }
            catch
            { 
            }
        }
    }
    

    //機種依存クラス
    class DrvSpecIF : PICBase
    {
        /// <summary>
        /// Wraps the model-specific sub-object. type is the CDrvSpecIF type from the loaded module.
        /// </summary>
        public DrvSpecIF(Object obj, Type type) : base( obj, type )
        {
        }


        /// <summary>
        /// ソース(給紙元)名称リスト
        /// </summary>
        public List<string> SourceList
        {
            get
            { 
                try
                {
                    // Each get makes a fresh reflective read. An empty list replaces any failure,
                    // including a library property of another list type.
                    return this.GetProperty<List<string>>( "SourceList" );
                }
                catch
                { 
                    return new List<string>();
                }
            }
        }


        /// <summary>
        /// ソース（給紙元）ID取得
        /// </summary>
        /// <param name="in_SourceName">プリンタドライバにセットされたソース論理名</param>
        /// <param name="nAttr">リールの設定状態 -- 0: 給紙元がない
        ///                                          申請しているロール以外 -- 1: セットされていない
        ///                                                                   2: 反対側にセットされている
        ///                                                                   3: 装着されているが太すぎる
        ///                                                                   4: 装着されているが細すぎる
        ///                                                                   申請しているロール -- 5: セットされていない
        ///                                                                                        6: 反対側にセットされている
        ///                                                                                        7: 装着されているが太すぎる
        ///                                                                                        8: 装着されているが細すぎる
        ///                                              9：給紙元のオプションなし
        /// </param>
        /// <param name="nEnlarge">拡大設定 -- 0: 拡大不可
        ///                                  1: 可能</param>
        /// <returns>成功時 -- ソースID、失敗時 -- 0</returns>
        public int ToSourceID( string in_SourceName, out int nAttr, out int nEnlarge )
        {
            try
            { 
                // The two trailing zeros are placeholders for nAttr and nEnlarge. Invoke replaces
                // them in the array with the values the library wrote.
                object[] objAry = { in_SourceName, 0, 0 };
                int nRet = this.CallMethod<int>( "ToSourceID", objAry );
                // The unbox to int needs the library to have written an int. Otherwise the cast
                // throws and the catch returns 0 for all three results.
                nAttr    = (int)objAry[1];
                nEnlarge = (int)objAry[2];
                return nRet;
            }
            catch
            { 
                // Outputs are assigned on failure too, because C# requires every out parameter to
                // be set before the method returns.
                nAttr    = 0;
                nEnlarge = 0;
                return 0;
            }
        }


        /// <summary>
        /// ソース名称を取得
        /// </summary>
        /// <param name="in_lSourceID">ソースID</param>
        /// <returns>成功時 -- ソース名称、失敗時 -- "" (要素数0の文字列)</returns>
        public string ToSourceName( int in_lSourceID )
        {
            try
            {
                // Inverse lookup of ToSourceID; only an exception makes this return the empty
                // string.
                object[] _objAry = { in_lSourceID };
                return this.CallMethod<string>( "ToSourceName", _objAry );
            }
            catch
            {
                return "";
            }
        }


        /// <summary>
        /// メディア名称リスト
        /// </summary>
        public List<string> MediaList
        {
            get
            {
                try
                {
                    // Names from this list are the inputs that GetInksetList and ToMediaID expect.
                    return this.GetProperty<List<string>>( "MediaList" );
                }
                catch
                {
                    return new List<string>();
                }
            }
        }


        /// <summary>
        /// 指定したメディアのインクセット名称リスト
        /// </summary>
        /// <param name="in_MediaName">メディア名称</param>
        /// <returns>成功時 -- インクセット名称リスト、失敗時 -- 要素数0のリスト</returns>
        public List<string> GetInksetList( string in_MediaName )
        {
            try
            {
                object[] _objAry = { in_MediaName };
                // The media name selects which inkset names come back. One of those, passed with
                // the same media name to ToMediaID, gives the media ID.
                return this.CallMethod<List<string>>( "GetInksetList", _objAry );
            }
            catch
            {
                return new List<string>();
            }
        }


        /// <summary>
        /// メディアID取得
        /// </summary>
        /// <param name="in_MediaName">メディア名称</param>
        /// <param name="in_InksetName">インクセット名称</param>
        /// <returns>成功時 -- メディアID、失敗時 -- 0</returns>
        public int ToMediaID( string in_MediaName, string in_InksetName )
        {
            try
            {
                object[] objAry = { in_MediaName, in_InksetName };
                // Both names are passed by position, media first and inkset second. 0 is also the
                // fallback for an exception, so treat 0 as no ID.
                return this.CallMethod<int>( "ToMediaID", objAry );
            }
            catch
            {
                return 0;
            }
        }


        /// <summary>
        /// メディア名称を取得
        /// </summary>
        /// <param name="in_lMediaID">メディアID</param>
        /// <returns>成功時 -- メディア名称、失敗時 -- "" (要素数0の文字列)</returns>
        public string ToMediaName( int in_lMediaID )
        {
            try
            {
                object[] _objAry = { in_lMediaID };
                // Maps a media ID back to its media name; ToInksetNameFromMediaID gives the inkset
                // half of the same ID.
                return this.CallMethod<string>( "ToMediaName", _objAry );
            }
            catch
            {
                return "";
            }
        }


        /// <summary>
        /// メディアIDからインクセット名称取得
        /// </summary>
        /// <param name="in_lMediaID">メディアID</param>
        /// <returns>成功時 -- インクセット名称、失敗時 -- "" (要素数0の文字列)</returns>
        public string ToInksetNameFromMediaID( int in_lMediaID )
        {

            try
            {
                object[] _objAry = { in_lMediaID };
                return this.CallMethod<string>( "ToInksetNameFromMediaID", _objAry );
            }
            catch
            {
                return "";
            }
        }


        /// <summary>
        /// インクセット自動選択有無
        /// </summary>
        /// <returns>true -- 自動選択有効
        ///          false -- 自動選択無効</returns>
        public bool IsInksetAutoSelect()
        {
            try
            {
                // There are no arguments, so null is passed. An error also yields false, which
                // looks the same as auto-selection being off.
                return this.CallMethod<bool>( "IsInksetAutoSelect", null );
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// インクセットID取得
        /// </summary>
        /// <param name="in_InksetName">インクセット名称</param>
        /// <returns>成功時 -- インクセットID、失敗時 -- 0</returns>
        public int ToInksetID( string in_InksetName )
        {
            try
            {
                object[] objAry = { in_InksetName };
                // Converts an inkset name to its ID; an exception gives 0.
                return this.CallMethod<int>( "ToInksetID", objAry );
            }
            catch
            { 
                return 0;
            }
        }


        /// <summary>
        /// インクセット名称取得
        /// </summary>
        /// <param name="in_lInksetID">インクセットID</param>
        /// <returns>成功時 -- インクセット名称、失敗時 -- "" (要素数0の文字列)</returns>
        public string ToInksetName( int in_lInksetID )
        {
            try
            {
                object[] _objAry = { in_lInksetID };
                return this.CallMethod<string>( "ToInksetName", _objAry );
            }
            catch
            {
                return "";
            }
        }


        /// <summary>
        /// 印刷品質名称リスト
        /// </summary>
        public List<string> QualityList
        {
            get
            {
                try
                {
                    // Quality names for ToQualityID; per its summary, 0 from that method also
                    // means the name is unsupported.
                    return this.GetProperty<List<string>>( "QualityList" );
                }
                catch
                {
                    return new List<string>();
                }
            }
        }


        /// <summary>
        /// 印刷品質名称から印刷品質IDを取得
        /// </summary>
        /// <param name="in_QualityName">印刷品質名称</param>
        /// <returns>印刷品質ID。失敗もしくは未対応時は0を返す</returns>
        public int ToQualityID( string in_QualityName )
        {
            try
            {
                object[] objAry = { in_QualityName };
                return this.CallMethod<int>( "ToQualityID", objAry );
            }
            catch
            { 
                return 0;
            }
        }


        /// <summary>
        /// 印刷品質IDから印刷品質名称を取得
        /// </summary>
        /// <param name="in_lQualityID">印刷品質ID</param>
        /// <returns>印刷品質名称。失敗もしくは未対応時は""を返す</returns>
        public string ToQualityName( int in_lQualityID )
        {
            try
            {
                object[] _objAry = {in_lQualityID};
                return this.CallMethod<string>( "ToQualityName", _objAry );
            }
            catch 
            {
                return "";
            }
        }


        /// <summary>
        /// 印刷色名称リスト
        /// </summary>
        public List<string> ColorList
        {
            get
            {
                try
                {
                    // Color names for ToColorID; the resulting ID goes into DrvSettingIF.Color.
                    return this.GetProperty<List<string>>( "ColorList" );
                }
                catch
                {
                    return new List<string>();
                }
            }
        }


        /// <summary>
        /// 印刷色ID取得
        /// </summary>
        /// <param name="in_ColorName">印刷色名称</param>
        /// <returns>成功時 -- 印刷色ID、失敗時 -- 0</returns>
        public int ToColorID( string in_ColorName )
        {
            try
            {
                object[] objAry = { in_ColorName };
                return this.CallMethod<int>( "ToColorID", objAry );
            }
            catch
            { 
                return 0;
            }
        }


        /// <summary>
        /// 印刷色名称取得
        /// </summary>
        /// <param name="in_lColorID">印刷色ID</param>
        /// <returns>成功時 -- 印刷色名称、失敗時 -- "" (要素数0の文字列)</returns>
        public string ToColorName( int in_lColorID )
        {
            try
            {
                object[] _objAry = { in_lColorID };
                return this.CallMethod<string>( "ToColorName", _objAry );
            }
            catch
            {
                return "";
            }
        }


        /// <summary>
        /// 新色再現リスト
        /// </summary>
        /// <returns>使用可能な新色再現モードのIDリスト。</returns>
        /// <remarks>空の場合、新色再現が未対応</remarks>
        public List<int> ColorManagementList
        {
            get
            {
                try
                {
                    // This property is named ColorManagementList but reads the library property
                    // ColorManagementExList. An empty list results both when the library offers no
                    // modes and on any exception.
                    return this.GetProperty<List<int>>( "ColorManagementExList" );
                }
                catch
                {
                    return new List<int>();
                }
            }
        }


        /// <summary>
        /// 用紙サイズ名称リスト
        /// </summary>
        public List<string> PageSizeList
        {
            get
            {
                try
                {
                    // The full page-size list. ToPageSizeListFromRollWidth narrows it to the sizes
                    // valid for one roll width.
                    return this.GetProperty<List<string>>( "PageSizeList" );
                }
                catch
                {
                    return new List<string>();
                }
            }
        }


        /// <summary>
        /// ロール幅に使用可能な用紙サイズ名称リスト
        /// </summary>
        /// <param name="in_lRollWidth">ロール幅(0.1mm)</param>
        /// <returns>成功時 -- 用紙サイズ名称リスト、失敗時 -- 要素数0のリスト</returns>
        /// <remarks>
        /// 指定したロール幅(同一給紙元)で使用可能な用紙サイズ名称<br/>
        /// DrvSpecIFのMediaID、PageSizeList別給紙元の
        /// RollSizeCy1、RollSizeCy2、RollSizeCutのプロパティも更新される<br/>
        /// PageSizeListには「ユーザー定義」は含まれない<br/>
        /// その場合のサイズ制限値はGetUserDefinedPaperSizeRange()にて取得する
        /// </remarks>
        public List<string> ToPageSizeListFromRollWidth( int in_lRollWidth )
        {
            try
            {
                // The width is in units of 0.1 mm, so a 610.0 mm roll is passed as 6100. Per the
                // remarks, this call also updates other library state, and later page-size calls
                // in DrvSettingIF depend on it having run.
                object[] _objAry = { in_lRollWidth };
                return this.CallMethod<List<string>>( "ToPageSizeListFromRollWidth", _objAry );
            }
            catch
            {
                return new List<string>();
            }
        }


        /// <summary>
        /// 用紙サイズID取得
        /// </summary>
        /// <param name="in_PageSizeName">用紙サイズ名称</param>
        /// <returns>成功時 -- 用紙サイズID、失敗時 -- 0</returns>
        public int ToPageSizeID( string in_PageSizeName )
        {
            try
            {
                object[] objAry = { in_PageSizeName };
                // The returned ID is the value DrvSettingIF.PageSizeID takes.
                return this.CallMethod<int>( "ToPageSizeID", objAry );
            }
            catch
            { 
                return 0;
            }
        }


        /// <summary>
        /// 指定したIDの用紙サイズ名称を取得
        /// </summary>
        /// <param name="in_lPageSizeID">用紙サイズID</param>
        /// <returns>成功時 -- 用紙サイズ名称、失敗時 -- "" (要素数0の文字列)</returns>
        public string ToPageSizeName( int in_lPageSizeID )
        {
            int nDummyHeight, nDummyWidth;
            // Delegates to the three-argument overload and drops the dimensions; that overload
            // handles failures.
            return ToPageSizeName( in_lPageSizeID, out nDummyHeight, out nDummyWidth );
        }


        /// <summary>
        /// 指定したIDの用紙サイズ、および、用紙サイズ名称を取得
        /// </summary>
        /// <param name="in_lPageSizeID">用紙サイズID</param>
        /// <param name="lHeight">縦サイズ</param>
        /// <param name="lWidth">横サイズ</param>
        /// <returns>成功時 -- 用紙サイズ名称、失敗時 -- "" (要素数0の文字列)</returns>
        public string ToPageSizeName( int in_lPageSizeID, out int lHeight, out int lWidth )
        {
            try
            {
                // Slot 0 carries the ID in, and slots 1 and 2 receive the height and width after
                // Invoke.
                object[] objAry = { in_lPageSizeID, 0, 0 };
                string strRet = this.CallMethod<string>( "ToPageSizeName", objAry );
                lHeight = (int)objAry[1];
                lWidth  = (int)objAry[2];
                return strRet;
            }
            catch
            { 
                lHeight = 0;
                lWidth  = 0;
                return "";
            }
        }


        /// <summary>
        /// ユーザー定義用紙サイズの指定可能範囲取得
        /// </summary>
        /// <param name="lMinHeight">最小縦サイズ</param>
        /// <param name="lMinWidth">最小横サイズ</param>
        /// <param name="lMaxHeight">最大縦サイズ</param>
        /// <param name="lMaxWidth">最大横サイズ</param>
        /// <returns>成功 -- 0、失敗 -- 0以外</returns>
        /// <remarks>プロバイダのSPECタグから、<br/>
        /// UserDefinedPaperの最小値と最大値を取得する</remarks>
        public int GetUserDefinedPaperSizeRange( out int lMinHeight, out int lMinWidth, out int lMaxHeight, out int lMaxWidth )
        {
            try
            {
                // All four slots are output placeholders, read back as min height, min width, max
                // height, max width. The return value follows the summary's rule that 0 means
                // success.
                object[] objAry = { 0, 0, 0, 0 };
                int nRet   = this.CallMethod<int>( "GetUserDefinedPaperSizeRange", objAry );
                lMinHeight = (int)objAry[0];
                lMinWidth  = (int)objAry[1];
                lMaxHeight = (int)objAry[2];
                lMaxWidth  = (int)objAry[3];
                return nRet;
            }
            catch
            { 
                lMinHeight = 0;
                lMinWidth  = 0;
                lMaxHeight = 0;
                lMaxWidth  = 0;
                // A thrown exception returns ERR_FAIL, with all ranges set to 0.
                return (int)(Operation.ERR_FAIL);
            }
        }


        /// <summary>
        /// ロール幅名称リスト
        /// </summary>
        public List<string> RollSizeList
        {
            get
            {
                try
                {
                    // Roll-size names whose IDs come from ToRollSizeID.
                    return this.GetProperty<List<string>>( "RollSizeList" );
                }
                catch
                {
                    return new List<string>();
                }
            }
        }


        /// <summary>
        /// ロール幅名称からロール幅IDを取得
        /// </summary>
        /// <param name="in_lRollSizeName">ロール幅名称</param>
        /// <returns>成功時：ロール幅リストのインデックス +1、失敗時：0</returns>
        public int ToRollSizeID( string in_lRollSizeName )
        {
            try
            {
                object[] _objAry = { in_lRollSizeName };
                // Per the summary, the ID is the list index plus one. The first name in
                // RollSizeList therefore maps to 1, and 0 remains free to mean failure.
                return this.CallMethod<int>( "ToRollSizeID", _objAry );
            }
            catch
            {
                return 0;
            }
        }


        /// <summary>
        /// ロール幅名称を取得
        /// </summary>
        /// <param name="in_lRollSizeID">ロール幅ID</param>
        /// <returns>成功時：ロール幅名称、失敗時："" (要素数0の文字列)</returns>
        public string ToRollSizeName( int in_lRollSizeID )
        {
            try
            {
                int nDummyWidth;
                // Delegates to the two-argument overload and discards the width.
                return ToRollSizeName( in_lRollSizeID, out nDummyWidth );
            }
            catch
            {
                return "";
            }
        }


        /// <summary>
        /// ロール幅名称、および、ロール幅を取得
        /// </summary>
        /// <param name="in_lRollSizeID">ロール幅ID</param>
        /// <param name="lWidth">ロール幅(0.1mm)</param>
        /// <returns>成功時：ロール幅名称、失敗時：""(要素数0のstring)</returns>
        public string ToRollSizeName( int in_lRollSizeID, out int lWidth )
        {
            try
            {
                // Slot 1 receives the roll width in 0.1 mm, for example 6100 for a 610.0 mm roll.
                object[] objAry = { in_lRollSizeID, 0 };
                string strRet = this.CallMethod<string>( "ToRollSizeName", objAry );
                lWidth = (int)objAry[1];
                return strRet;
            }
            catch
            {
                lWidth = 0;
                return "";
            }
        }


        /// <summary>
        /// ロール幅によるフチ無し印刷可否判定
        /// </summary>
        /// <param name="in_lRollSizeID">ロール幅ID</param>
        /// <returns>true -- フチ無し印刷可能
        ///          false -- フチ無し印刷不可</returns>
        public bool IsSupportRollBorderless( int in_lRollSizeID )
        {
            try
            {
                object[] _objAry = { in_lRollSizeID };
                // Takes a roll-size ID from ToRollSizeID. False covers both an unsupported width
                // and an exception.
                return this.CallMethod<bool>( "IsSupportRollBorderless", _objAry );
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// 拡大・縮小の設定値リスト
        /// </summary>
        public List<int> ReduceEnlargeList
        {
            get
            {
                try
                {
                    // Unlike the name lists, this reads a List<int>. A library property of another
                    // type fails the cast and yields an empty list.
                    return this.GetProperty<List<int>>( "ReduceEnlargeList" );
                }
                catch
                { 
                    return new List<int>();
                }
            }
        }


        /// <summary>
        /// 自動断裁の設定値リスト
        /// </summary>
        public List<string> AutoCutList
        {
            get
            {
                try
                {
                    // Names for ToAutoCutID; the resulting ID goes into DrvSettingIF.AutoCut.
                    return this.GetProperty<List<string>>( "AutoCutList" );
                }
                catch
                { 
                    return new List<string>();
                }
            }
        }


        /// <summary>
        /// 自動断裁の設定値名称からIDを取得
        /// </summary>
        /// <param name="in_AutoCutName">自動断裁の設定値名称</param>
        /// <returns>成功時 -- 自動断裁のID、失敗時 -- 0</returns>
        public int ToAutoCutID( string in_AutoCutName )
        {
            try
            {
                object[] objAry = { in_AutoCutName };
                return this.CallMethod<int>( "ToAutoCutID", objAry );
            }
            catch
            { 
                return 0;
            }
        }


        /// <summary>
        /// 自動断裁の設定値名称を取得
        /// </summary>
        /// <param name="in_lAutoCutID">自動断裁の設定値ID</param>
        /// <returns>成功時 -- 自動断裁の設定値名称、失敗時 -- "" (要素数0の文字列)</returns>
        public string ToAutoCutName( int in_lAutoCutID )
        {
            try
            {
                object[] _objAry = { in_lAutoCutID };
                return this.CallMethod<string>( "ToAutoCutName", _objAry );
            }
            catch
            { 
                return "";
            }
        }
    }

    
    //印刷設定情報クラス
    class DrvSettingIF : PICBase
    {
        /// <summary>
        /// Wraps the print-settings sub-object. Each property reads and writes the library property
        /// of the same name.
        /// </summary>
        public DrvSettingIF(Object obj, Type type) : base( obj, type )
        {
        }


        /// <summary>
        /// 部数
        /// </summary>
        public int Copies
        { 
            get 
            {
                try
                {
                    return this.GetProperty<int>("Copies");
                }
                catch
                { 
                    // A failed read gives 1 copy rather than 0, so the result is still a usable
                    // count.
                    return 1;
                }
            }
            set
            {
                try
                {
                    // Write errors are swallowed, so reading Copies back is the only way to
                    // confirm the value was accepted.
                    SetProperty( "Copies", value );
                }
                catch
                { 
                }
            }
        }
        /// <summary>
        /// 印刷方向
        /// </summary>
        public int Orientation
        { 
            get 
            {
                try
                {
                    return this.GetProperty<int>("Orientation");
                }
                catch
                { 
                    // A failed read falls back to 1, as Copies does.
                    return 1;
                }
            }
            set
            {
                try
                {
                    SetProperty( "Orientation", value );
                }
                catch
                { 
                }
            }
        }
        /// <summary>
        /// 給紙元のID
        /// </summary>
        public int SourceID
        { 
            get 
            {
                try
                {
                    return this.GetProperty<int>("SourceID");
                }
                catch
                { 
                    return 0;
                }
            }
            set
            {
                try
                {
                    // Takes an ID from DrvSpecIF.ToSourceID. Any int is passed through here with
                    // no range check.
                    SetProperty( "SourceID", value );
                }
                catch
                { 
                }
            }
        }
        /// <summary>
        /// メディアID
        /// </summary>
        public int MediaID
        { 
            get 
            {
                try
                {
                    return this.GetProperty<int>("MediaID");
                }
                catch
                { 
                    return 0;
                }
            }
            set
            {
                try
                {
                    // Takes an ID from DrvSpecIF.ToMediaID.
                    SetProperty( "MediaID", value );
                }
                catch
                { 
                }
            }
        }
        /// <summary>
        /// 印刷品質ID
        /// </summary>
        public int QualityID
        { 
            get 
            {
                try
                {
                    return this.GetProperty<int>("QualityID");
                }
                catch
                { 
                    return 0;
                }
            }
            set
            {
                try
                {
                    // Takes an ID from DrvSpecIF.ToQualityID.
                    SetProperty( "QualityID", value );
                }
                catch
                { 
                }
            }
        }
        /// <summary>
        /// 印刷色ID
        /// </summary>
        public int Color
        { 
            get 
            {
                try
                {
                    return this.GetProperty<int>("Color");
                }
                catch
                { 
                    return 0;
                }
            }
            set
            {
                try
                {
                    // Takes an ID from DrvSpecIF.ToColorID.
                    SetProperty( "Color", value );
                }
                catch
                { 
                }
            }
        }


        /// <summary>
        /// 新色再現ID
        /// </summary>
        /// <remarks>プリンタドライバの「新色再現方式」に対応する場合に使用する。<br/>
        /// 使用可能な値はDrvSpecIF.ColorManagementList参照。<br/>
        /// 新色再現が未対応な機種では、SetDrvSettingIF（）は常に成功となるが、印刷には反映されない。
        /// </remarks>
        public int ColorManagementEx
        {
            get
            {
                try
                {
                    return this.GetProperty<int>( "ColorManagementEx" );
                }
                catch
                {
                    return 0;
                }
            }
            set
            {
                try
                {
                    // Takes a value from DrvSpecIF.ColorManagementList. A rejected write leaves no
                    // trace, because the exception is discarded.
                    SetProperty( "ColorManagementEx", value );
                }
                catch
                {
                }
            }
        }


        /// <summary>
        /// 用紙サイズID
        /// </summary>
        public int PageSizeID
        { 
            get 
            {
                try
                {
                    return this.GetProperty<int>("PageSizeID");
                }
                catch
                { 
                    return 0;
                }
            }
            set
            {
                try
                {
                    // Takes an ID from DrvSpecIF.ToPageSizeID; the remarks of GetPageSize and
                    // SetPageSize make those calls depend on this value.
                    SetProperty( "PageSizeID", value );
                }
                catch
                { 
                }
            }
        }

        /// <summary>
        /// 指定したIDの用紙サイズ、および、用紙サイズ名称を取得（getter）<br/>
        /// </summary>
        /// <param name="lHeight">縦サイズ</param>
        /// <param name="lWidth">横サイズ</param>
        /// <returns>成功したら0を返す</returns>
        /// <remarks>
        /// DrvSettingIF.PageSizeIDで指定した値で取得<br/>
        /// DrvSpecIF.ToPageSizeListFromRollWidth()、SetPageSizeID()のどちらかを実行していないと、<br/>
        /// このメソッドは失敗する
        /// </remarks>
        public int GetPageSize( out int lHeight, out int lWidth )
        {
            try
            {
                // Both slots are output placeholders, filled with height and then width after
                // Invoke.
                object[] objAry = { 0, 0 };
                int nRet = this.CallMethod<int>( "GetPageSize", objAry );
                lHeight  = (int)objAry[0];
                lWidth   = (int)objAry[1];
                return nRet;
            }
            catch
            { 
                lHeight = 0;
                lWidth  = 0;
                // A failed call returns ERR_FAIL, with height and width 0.
                return (int)(Operation.ERR_FAIL);
            }
        }


        /// <summary>
        /// ユーザー定義用紙サイズの縦横長さ設定
        /// </summary>
        /// <param name="in_lHeight">縦サイズ</param>
        /// <param name="in_lWidth">横サイズ</param>
        /// <returns>成功したら0を返す</returns>
        /// <remarks>
        /// DrvSettingIF.PageSizeIDでユーザー定義用紙サイズに設定されていないと、<br/>
        /// DrvSpecIF.ToPageSizeListFromRollWidth()、SetPageSizeID()のどちらかを実行していないと、<br/>
        /// このメソッドは失敗する
        /// </remarks>
        public int SetPageSize( int in_lHeight, int in_lWidth )
        {
            try
            {
                object[] _objAry = { in_lHeight, in_lWidth };
                // Height comes before width, the same order in which GetPageSize returns them.
                return this.CallMethod<int>( "SetPageSize", _objAry );
            }
            catch
            { 
                // A thrown exception returns ERR_FAIL, as SetNoMargin does.
                return (int)(Operation.ERR_FAIL);
            }
        }


        /// <summary>
        /// No Margin（余白なし印刷）設定のゲッター
        /// </summary>
        /// <param name="lTrim">画像の伸長長さ</param>
        /// <returns>NoMargin設定</returns>
        public bool GetNoMargin( out int lTrim )
        {
            try
            {
                // The single slot receives the trim length. The bool result is the no-margin
                // setting itself, not a status code.
                object[] objAry = { 0 };
                bool bRet = this.CallMethod<bool>( "GetNoMargin", objAry );
                lTrim = (int)objAry[0];
                return bRet;
            }
            catch
            { 
                lTrim = 0;
                return false;
            }
        }


        /// <summary>
        /// No Margin（余白なし印刷）設定のセッター
        /// </summary>
        /// <param name="in_bNoMargin">NoMargin設定</param>
        /// <param name="in_lTrim">画像の伸長長さ</param>
        /// <returns>成功したら0を返す</returns>
        public int SetNoMargin( bool in_bNoMargin, int in_lTrim )
        {
            try
            {
                // The flag and the trim are boxed in that order. Unlike GetNoMargin, this method
                // returns a status code.
                object[] _objAry = { in_bNoMargin, in_lTrim };
                return this.CallMethod<int>( "SetNoMargin", _objAry );
            }
            catch
            { 
                return (int)(Operation.ERR_FAIL);
            }
        }


        /// <summary>
        /// 自動断裁の設定ID
        /// </summary>
        public int AutoCut
        { 
            get 
            {
                try
                {
                    return this.GetProperty<int>( "AutoCut" );
                }
                catch
                { 
                    return 0;
                }
            }
            set
            {
                try
                {
                    // Takes an ID from DrvSpecIF.ToAutoCutID.
                    SetProperty( "AutoCut", value );
                }
                catch
                { 
                }
            }
        }

        /// <summary>
        /// 拡大・縮小の設定取得（getter）
        /// </summary>
        /// <param name="lFitType">fit:0、layout:1</param>
        /// <param name="lSizeID">用紙サイズコード</param>
        /// <returns>成功したら0を返す</returns>
        /// <remarks>
        /// 「拡大」設定を「なし」から「縦幅」「横幅」「自動」「ユーザ定義」のいずれかに変更した際へ更新する<br/>
        /// 機種によって、拡大設定の「なし」の定義が異なる<br/>
        /// （機種固有のメディア」を選択したとき等）ので注意<br/>
        /// 「なし」の場合、nType -- -1、nCode -- 0になる
        /// </remarks>
        public int GetReduceEnlarge( out int lFitType, out int lSizeID )
        {
            try
            {
                // Slot 0 becomes the fit type (0 for fit, 1 for layout) and slot 1 the size code.
                // Per the remarks, an enlargement setting of none yields -1 and 0.
                object[] objAry = { 0, 0 };
                int nRet = this.CallMethod<int>( "GetReduceEnlarge", objAry );
                lFitType = (int)objAry[0];
                lSizeID  = (int)objAry[1];
                return nRet;
            }
            catch
            { 
                lFitType = 0;
                lSizeID  = 0;
                // When the call throws, the outputs are 0 and 0 and ERR_FAIL is returned.
                return (int)(Operation.ERR_FAIL);
            }
        }


        /// <summary>
        /// 拡大・縮小の設定セット（setter）
        /// </summary>
        /// <param name="in_lFitType">fit:0、layout:1</param>
        /// <param name="in_lSizeID">用紙サイズコード</param>
        /// <returns>失敗 -- Operation.ERR_FAIL</returns>
        public int SetReduceEnlarge( int in_lFitType, int in_lSizeID )
        {
            try
            {
                object[] _objAry = { in_lFitType, in_lSizeID };
                // The arguments are in the order GetReduceEnlarge returns them, so its outputs can
                // be passed back unchanged.
                return this.CallMethod<int>( "SetReduceEnlarge", _objAry );
            }
            catch
            { 
                return (int)(Operation.ERR_FAIL);
            }
        }

        /// <summary>
        /// 回転フラグ取得設定
        /// </summary>
        public bool AutoRotate
        { 
            get 
            {
                try
                {
                    return this.GetProperty<bool>( "AutoRotate" );
                }
                catch
                { 
                    // Falls back to true, unlike Preview, which falls back to false.
                    return true;
                }
            }
            set
            {
                try
                {
                    SetProperty( "AutoRotate", value );
                }
                catch
                { 
                }
            }
        }


        /// <summary>
        /// ロール幅ID
        /// </summary>
        public int RollSizeID
        { 
            get 
            {
                try
                {
                    return this.GetProperty<int>( "RollSizeID" );
                }
                catch
                { 
                    return 0;
                }
            }
            set
            {
                try
                {
                    // Takes an ID from DrvSpecIF.ToRollSizeID, which counts from 1.
                    SetProperty( "RollSizeID", value );
                }
                catch
                { 
                }
            }
        }


        /// <summary>
        /// PreView使用フラグ
        /// </summary>
        public bool Preview
        { 
            get 
            {
                try
                {
                    return this.GetProperty<bool>( "Preview" );
                }
                catch
                { 
                    return false;
                }
            }
            set
            {
                try
                {
                    // A failed write is silent, so read Preview back before relying on a preview
                    // window from BeginPrint.
                    SetProperty( "Preview", value );
                }
                catch
                { 
                }
            }
        }


        /// <summary>
        /// プリンタドライバに組み込んでいるハードディスクの画像データの、印刷終了から非表示化するまでの時間
        /// （単位：分）
        /// </summary>
        public int HDDOption
        { 
            get 
            {
                try
                {
                    return this.GetProperty<int>("HDDOption");
                }
                catch
                { 
                    return 0;
                }
            }
            set
            {
                try
                {
                    // Per the summary the value is in minutes; 0 is also the fallback for a failed
                    // read.
                    SetProperty( "HDDOption", value );
                }
                catch
                { 
                }
            }
        }


        /// <summary>
        /// ユーザー定義用紙サイズ登録
        /// </summary>
        /// <param name="in_PaperSizeName">用紙サイズ名称</param>
        /// <param name="in_lHeight">縦サイズ</param>
        /// <param name="in_lWidth">横サイズ</param>
        /// <param name="lID">登録したユーザー定義用紙サイズのID</param>
        /// <returns>成功 -- Operation.ERR_FAIL以外、失敗 -- Operation.ERR_FAIL</returns>
        public int RegisterUserDefinedPaperSize( string in_PaperSizeName, int in_lHeight, int in_lWidth, out int lID )
        {
            try
            {
                // The name, height and width go first, and the last slot is the output placeholder
                // for the new ID.
                object[] objAry = { in_PaperSizeName, in_lHeight, in_lWidth, 0 };
                int nRet = this.CallMethod<int>( "RegisterUserDefinedPaperSize", objAry );
                lID = (int)objAry[3];
                return nRet;
            }
            catch
            {
                lID = 0;
                // A thrown exception returns ERR_FAIL with ID 0.
                return (int)(Operation.ERR_FAIL);
            }
        }


        /// <summary>
        /// ユーザー定義用紙サイズをプロバイダから削除
        /// </summary>
        /// <param name="in_lID">削除するユーザー定義用紙サイズのID</param>
        /// <returns>成功 -- Operation.ERR_FAIL以外、失敗 -- Operation.ERR_FAIL</returns>
        public int RemoveUserDefinedPaperSize( int in_lID )
        {
            try
            {
                object[] _objAry = { in_lID };
                // Expects an ID returned by RegisterUserDefinedPaperSize.
                return this.CallMethod<int>( "RemoveUserDefinedPaperSize", _objAry );
            }
            catch
            { 
                return (int)(Operation.ERR_FAIL);
            }
        }


        /// <summary>
        /// 現在の印刷設定情報をプリンタドライバに保存する
        /// </summary>
        /// <returns>Operation.ERR_SUCCESS 正常終了<br/>
        /// Operation.ERR_FAIL 失敗<br/>
        /// Operation.ERR_INVALID 存在しないプリンタを指定しているなど、「設定の保存」の実行が失敗しそうなとき<br/>
        /// </returns>
        public int SetToDriver()
        {
            try
            {
                // There are no arguments. ERR_FAIL here also stands for a reflection error, which
                // is separate from the library's own ERR_INVALID.
                return this.CallMethod<int>( "SetToDriver", null );
            }
            catch
            { 
                return (int)(Operation.ERR_FAIL);
            }
        }


        /// <summary>
        /// 印刷の詳細設定画面を表示する
        /// </summary>
        public int PrintDialog()
        {
            try
            {
                // Shows the library's dialog and returns its status; an exception becomes
                // ERR_FAIL.
                return this.CallMethod<int>( "PrintDialog", null );
            }
            catch
            {
                return (int)(Operation.ERR_FAIL);
            }
        }
    }
}
