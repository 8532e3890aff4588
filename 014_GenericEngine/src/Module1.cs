/*
 * Declares the native entry points this module calls (Win32 GDI and windowing, OpenGL and GLU,
 * GDI+, C runtime and helper routines) next to managed helpers that build on them. One group of
 * helpers drives an OpenGL wrapper whose state lives in a raw memory block at fixed byte offsets:
 * the constructor fills the block, Init creates and binds a rendering context, and SetView and
 * SwapBuffers use the HDC and context stored there. Allocation helpers turn element counts into
 * byte sizes, reject counts whose size would not fit in 32 bits, and route large requests through
 * a 32-byte aligned allocator. Module startup and teardown share one reference count (ft), an
 * error-message GCHandle kept in the first word of a LanguageSupport block, and exit lists whose
 * begin and end pointers are stored encoded. Those lists are only touched under a
 * reference-counted Monitor lock, so CreateLock has to run before _atexit_helper can append
 * anything.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Threading;

internal partial class Module1 { 
  /// <summary>
  /// Progress markers for the startup stages; each Reset method below returns one of them to
  /// default(Progress), and FixedAddressValueType keeps every such static at one address for its
  /// whole lifetime.
  /// </summary>
  [FixedAddressValueType]
  internal static Progress vtablesProgress;
  /// <summary>
  /// Set to 1 by the first OnDomainUnload through Interlocked.Exchange, so any later unload event
  /// sees 1 and skips teardown; ResetUninitializing puts it back to 0.
  /// </summary>
  [FixedAddressValueType]
  internal static int uninitializing;
  [FixedAddressValueType]
  internal static Progress nativeProgress;
  /// <summary>
  /// OnDomainUnload tears down only while this is nonzero; ResetInitialized clears it.
  /// </summary>
  [FixedAddressValueType]
  internal static int initialized;
  [FixedAddressValueType]
  internal static Progress appDomainProgress;
  [FixedAddressValueType]
  internal static bool isDefaultDomain;
  [FixedAddressValueType]
  internal static Progress processProgress;
  /// <summary>
  /// End of the app-domain exit list, stored encoded; it equals the begin pointer while the list is
  /// empty, and _atexit_helper decodes it, advances it past the new entry and encodes it again.
  /// </summary>
  [FixedAddressValueType]
  internal static unsafe delegate*<void>* __onexitend_app_domain;
  /// <summary>
  /// Raw GCHandle value for the lock object, or null; GetLockHandle turns a nonnull value back into
  /// a boxed GCHandle.
  /// </summary>
  [FixedAddressValueType]
  internal static unsafe void* lockHandle;
  /// <summary>
  /// Number of outstanding lock references; AddLockRef resets it to 0 whenever it has to create the
  /// lock object, and RemoveLockRef calls lp when it drops to 0.
  /// </summary>
  [FixedAddressValueType]
  internal static int lockRefCount;
  /// <summary>
  /// Capacity of the app-domain exit list in entries, not bytes; the code counts 4 bytes per entry,
  /// so the initial 128-byte block gives 32.
  /// </summary>
  [FixedAddressValueType]
  internal static uint __exit_list_size_app_domain;
  /// <summary>
  /// Start of the app-domain exit list, kept encoded; it must pass through DecodePointer before any
  /// arithmetic or reallocation.
  /// </summary>
  [FixedAddressValueType]
  internal static unsafe delegate*<void>* __onexitbegin_app_domain;
  /// <summary>
  /// Exit-list begin and end pointers are kept encoded, and _atexit_helper decodes both before
  /// measuring or growing the list.
  /// </summary>
  [DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
  [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
  [SuppressUnmanagedCodeSecurity]
  [System.Security.SecurityCritical]
  public static extern unsafe void* DecodePointer(void* _Ptr);
  /// <summary>
  /// Applied to begin and end after every change to an exit list, so the list statics never hold a
  /// plain address.
  /// </summary>
  [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
  [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
  [System.Security.SecurityCritical]
  [SuppressUnmanagedCodeSecurity]
  public static extern unsafe void* EncodePointer(void* _Ptr);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe ATL.u* DocGetPathName(CNonMFCDoc* doc);
  /// <summary>
  /// With the ThisCall convention the first argument is passed as the native object pointer, so
  /// these Text, Dc, View, Settings and Color declarations each act on the storage they are handed.
  /// </summary>
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe Commun.Utils.CText* TextConstruct(Commun.Utils.CText* text);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void TextDestruct(Commun.Utils.CText* text);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe Commun.Utils.CText* TextCopy(Commun.Utils.CText* text, Commun.Utils.CText* other);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe Commun.Utils.CText* TextConstruct(Commun.Utils.CText* text, sbyte* value);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int SetMetaRgn(HDC__* hdc);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int DcSelectClipRgn(CDC* dc, CRgn* region);
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DeleteArray(void* block);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int GdiObjectAttach(CGdiObject* gdiObject, void* handle);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe HRGN__* CreatePolygonRgn(tagPOINT* points, int count, int fillMode);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int GdiObjectDelete(CGdiObject* gdiObject);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int AfxMessageBox(sbyte* text, uint type, uint helpId);
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void delete(void* block);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void* NewArray(uint size);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe HDC__* CreateCompatibleDC(HDC__* hdc);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int GetMapMode(HDC__* hdc);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void CgrsetviewhWndDC();
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void CgrsettmphWndDC(int window, CDC* dc);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int ReleaseDC(HWND__* hwnd, HDC__* hdc);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int GetDeviceCaps(HDC__* hdc, int index);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe HDC__* GetDC(HWND__* hwnd);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int DcSetMapMode(CDC* dc, int mode);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int DcGetDeviceCaps(CDC* dc, int index);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe HDC__* DcDetach(CDC* dc);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int DcAttach(CDC* dc, HDC__* hdc);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DcDestruct(CDC* dc);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CDC* DcConstruct(CDC* dc);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void __CxxUnregisterExceptionObject(void* storage, int rethrow);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern int __CxxQueryExceptionSize();
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int __CxxDetectRethrow(void* exceptionPointers);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int __CxxRegisterExceptionObject(void* exceptionPointers, void* storage);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int __CxxExceptionFilter(void* exceptionPointers, void* type, int adjectives, void* buildObject);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe sbyte* SimpleStringGetChars(ATL.ag* str);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe sbyte* TextGetChars(Commun.Utils.CText* text);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void __std_exception_destroy(__std_exception_data* data);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void __std_exception_copy(__std_exception_data* from, __std_exception_data* to);
  /// <summary>
  /// Sized release overloads; DeleteOwned uses the two-argument delete, passing 1 as the size.
  /// </summary>
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DeleteArray(void* block, uint size);
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void delete(void* block, uint size);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void AtlStringDestruct(ATL.u* str);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe ATL.u* AtlStringConstruct(ATL.u* str);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe uint GetPaletteEntries(HPALETTE__* palette, uint start, uint count, tagPALETTEENTRY* entries);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe uint GetNearestPaletteIndex(HPALETTE__* palette, uint color);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int Cstrduplic(sbyte* source, sbyte** copy);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void Cmemfree(void** block);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int Cstrcomp(sbyte* first, sbyte* second);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void SettingsReset(ProjectSettings* settings);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void SettingsSetOption(ProjectSettings* settings, int option);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void SettingsSetValue(ProjectSettings* settings, int key, std.aj* value);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void RaiseLengthError(sbyte* message);
  /// <summary>
  /// Raw allocator behind AllocateAligned and behind the small-size path of AllocateChars and
  /// AllocateDoubles; AllocateAligned sends a null return to _invoke_watson.
  /// </summary>
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void* @new(uint size);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void _CxxThrowException(void* exception, _s__ThrowInfo* throwInfo);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void _invoke_watson(char* expression, char* function, char* file, uint line, uint reserved);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe HWND__* ViewGetWindow(CNonMFCView* view);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int ViewAttachWindow(CNonMFCView* view, HWND__* hwnd);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe HWND__* ViewDetachWindow(CNonMFCView* view);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CDC* ViewGetDC(CNonMFCView* view);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int ViewReleaseDC(CNonMFCView* view, CDC* dc);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void ViewGetClientRect(CNonMFCView* view, tagRECT* rect);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void RegisterView(CBaseView* view);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe Commun.Utils.Drawing.CAlphaColorRef* AlphaColorConstruct(Commun.Utils.Drawing.CAlphaColorRef* color, Commun.Utils.Drawing.CAlphaColorRef* other);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CBaseView* GetCurrentView();
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void SettingsDestruct(ProjectSettings* settings);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe ProjectSettings* SettingsConstruct(ProjectSettings* settings);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void Ttransclose();
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void Ttransclosedlg();
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void Tconfigclose();
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void UnregisterView(CBaseView* view);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern int PLOopen();
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int Tconfigopen(sbyte* path);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int Ttransopendlg(sbyte* path);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int Ttransopen(sbyte* path);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void Cproinit();
  /// <summary>
  /// Takes the token that GdiplusStartup wrote through its first argument; startup and shutdown are
  /// paired by that token.
  /// </summary>
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void GdiplusShutdown(uint token);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe Gdiplus.Status GdiplusStartup(uint* token, Gdiplus.GdiplusStartupInput* input, Gdiplus.GdiplusStartupOutput* output);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe HINSTANCE__* GetModuleHandleA(sbyte* moduleName);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe sbyte* GetCommandLineA();
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int AfxWinInit(HINSTANCE__* instance, HINSTANCE__* previous, sbyte* commandLine, int show);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void Cstrncopy_s(int size, sbyte* target, sbyte* source, int count);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe uint TextLength(Commun.Utils.CText* text);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void RaiseRangeError(sbyte* message);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void Tlsfree(tag_ls* list);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void Tlifree(tag_li* list);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int Tlsappend(sbyte* value, tag_ls* list);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int Tliappend(int value, tag_li* list);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void Tlsinit(tag_ls* list);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void Tliinit(tag_li* list);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int DeleteEnhMetaFile(HENHMETAFILE__* metafile);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe HENHMETAFILE__* CloseEnhMetaFile(HDC__* hdc);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe HDC__* CreateEnhMetaFileA(HDC__* reference, sbyte* fileName, tagRECT* bounds, sbyte* description);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CMetaFileDC* MetaFileDCConstruct(CMetaFileDC* dc);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe std.v* TextToStdString(Commun.Utils.CText* text, std.v* result);
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe ATL.CAtlComModule* AtlComModuleConstruct(ATL.CAtlComModule* module);
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void AtlComModuleTerm(ATL.CAtlComModule* module);
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void AtlComModuleDestruct(ATL.CAtlComModule* module);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void free(void* block);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void Cfilexpandpath(sbyte* path, sbyte* expanded);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe HWND__* GetDesktopWindow();
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void ViewDestruct(CBaseView* view);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CBaseView* ViewConstruct(CBaseView* view);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe Commun.Utils.Drawing.CColorRef* ColorCopy(Commun.Utils.Drawing.CColorRef* color, Commun.Utils.Drawing.CColorRef* other);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe double ColorRed(Commun.Utils.Drawing.CColorRef* color);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe double ColorGreen(Commun.Utils.Drawing.CColorRef* color);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe double ColorBlue(Commun.Utils.Drawing.CColorRef* color);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe Commun.Utils.Drawing.CAlphaColorRef* AlphaColorConstruct(Commun.Utils.Drawing.CAlphaColorRef* color, byte value, byte alpha);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void AlphaColorSet(Commun.Utils.Drawing.CAlphaColorRef* color, uint value);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int MessageBoxA(HWND__* hwnd, sbyte* text, sbyte* caption, uint type);
  /// <summary>
  /// glSelectBuffer, glRenderMode, glInitNames, glPushName and gluPickMatrix below form the OpenGL
  /// name-based picking interface.
  /// </summary>
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void glPushName(uint name);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void glInitNames();
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void glMultMatrixd(double* matrix);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void gluPickMatrix(double x, double y, double width, double height, int* viewport);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void glSelectBuffer(int size, uint* buffer);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void glTexParameterf(uint target, uint name, float value);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void glTexImage2D(uint target, int level, int internalFormat, int width, int height, int border, uint format, uint type, void* pixels);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void glBindTexture(uint target, uint texture);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void glGenTextures(int count, uint* textures);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe byte glewIsSupported(sbyte* name);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern uint glewInit();
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void glDepthFunc(uint func);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void glCullFace(uint mode);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void glShadeModel(uint mode);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void glHint(uint target, uint mode);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void glClearColor(float red, float green, float blue, float alpha);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void glReadPixels(int x, int y, int width, int height, uint format, uint type, void* pixels);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void glReadBuffer(uint mode);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void glPixelStorei(uint name, int value);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void* malloc(uint size);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern int glRenderMode(uint mode);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int SwapBuffers(HDC__* hdc);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void gluDeleteTess(GLUtesselator* tess);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void glEndList();
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void gluTessEndPolygon(GLUtesselator* tess);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void gluTessEndContour(GLUtesselator* tess);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void gluTessVertex(GLUtesselator* tess, double* location, void* data);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void gluTessBeginContour(GLUtesselator* tess);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void gluTessBeginPolygon(GLUtesselator* tess, void* data);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void glNewList(uint list, uint mode);
  /// <summary>
  /// Returns the first of range consecutive display-list names; WinOpenGLBuildStateList asks for
  /// one and stores it at offset 32 of the wrapper.
  /// </summary>
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern uint glGenLists(int range);
  /// <summary>
  /// The tessellator from gluNewTess is what gluTessBeginPolygon, gluTessBeginContour,
  /// gluTessVertex, gluTessEndContour and gluTessEndPolygon operate on, in that nesting order,
  /// before gluDeleteTess releases it.
  /// </summary>
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe GLUtesselator* gluNewTess();
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void glColorMask(byte red, byte green, byte blue, byte alpha);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void glPolygonMode(uint face, uint mode);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void glStencilOp(uint fail, uint zfail, uint zpass);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void glStencilFunc(uint func, int reference, uint mask);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void glClear(uint mask);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void glDisable(uint cap);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void glColor4ub(byte red, byte green, byte blue, byte alpha);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void glEnable(uint cap);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void glGetIntegerv(uint name, int* values);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void glGetDoublev(uint name, double* values);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void gluLookAt(double eyeX, double eyeY, double eyeZ, double centerX, double centerY, double centerZ, double upX, double upY, double upZ);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void glOrtho(double left, double right, double bottom, double top, double zNear, double zFar);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void glLoadIdentity();
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void glMatrixMode(uint mode);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void glViewport(int x, int y, int width, int height);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void glCallList(uint list);
  /// <summary>
  /// ChoosePixelFormat, DescribePixelFormat and SetPixelFormat prepare a device context before
  /// wglCreateContext can use it, and a window's pixel format can be set only once.
  /// </summary>
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int SetPixelFormat(HDC__* hdc, int format, tagPIXELFORMATDESCRIPTOR* descriptor);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int DescribePixelFormat(HDC__* hdc, int format, uint size, tagPIXELFORMATDESCRIPTOR* descriptor);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int ChoosePixelFormat(HDC__* hdc, tagPIXELFORMATDESCRIPTOR* descriptor);
  /// <summary>
  /// WinOpenGLInit calls this with the HDC at offset 4 of the wrapper; wglMakeCurrent then binds
  /// the result to the calling thread.
  /// </summary>
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe HGLRC__* wglCreateContext(HDC__* hdc);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int wglDeleteContext(HGLRC__* context);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int wglMakeCurrent(HDC__* hdc, HGLRC__* context);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void glDeleteTextures(int count, uint* textures);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern byte glIsTexture(uint texture);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void glDeleteLists(uint list, int range);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern byte glIsList(uint list);
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void* _getFiberPtrId();
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void _cexit();
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void Sleep(uint milliseconds);
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void abort();
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void __security_init_cookie();
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* exceptionPointers);
  /// <summary>
  /// Returns the address of the runtime's current-exception-context slot; TerminateOnCxxException
  /// writes into it, and into the slot from __current_exception, before calling terminate.
  /// </summary>
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void** __current_exception_context();
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void terminate();
  [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void** __current_exception();
  /// <summary>
  /// Marshal.StringToHGlobalAnsi copies the string into unmanaged memory converted to the system
  /// ANSI code page; the block belongs to the caller, who releases it with Marshal.FreeHGlobal, and
  /// a null string gives IntPtr.Zero.
  /// </summary>
  internal static nint ToNativeString(string dotnet_string) {
    return Marshal.StringToHGlobalAnsi(dotnet_string);
  }
  /// <summary>
  /// Empty body, like the serialization, validation and dump hooks below: calling any of them
  /// leaves the object unchanged.
  /// </summary>
  internal static unsafe void ObjectDestruct(CObject* self) {
  }
  /// <summary>
  /// Forwards to the one-argument delete, releasing p.
  /// </summary>
  internal static unsafe void OperatorDelete(void* p) {
    delete(p);
  }
  internal static unsafe void ObjectSerialize(CObject* self, CArchive* ar) {
  }
  internal static unsafe void ObjectAssertValid(CObject* self) {
  }
  internal static unsafe void ObjectDump(CObject* self, CDumpContext* dc) {
  }
  /// <summary>
  /// Empty destructor bodies for the string buffer types: they release nothing.
  /// </summary>
  internal static unsafe void StringBufferDestruct(std.ah._Bxty* self) {
  }
  internal static unsafe void StringDestruct(std.ak* self) {
  }
  /// <summary>
  /// Fixed limit that ignores self; 2147483646 is one below int.MaxValue and stays within the
  /// 2147483647 count that AllocateChars accepts.
  /// </summary>
  internal static unsafe uint StringMaxSize(std.aj* self) {
    return 2147483646;
  }
  /// <summary>
  /// Over-allocates by 35 bytes so the result can be rounded up to a 32-byte boundary while keeping
  /// at least 4 bytes below it for the address of the raw block.
  /// </summary>
  internal static unsafe void* AllocateAligned(uint _Bytes) {
    // The sum is formed in 64 bits and truncated to 32, so an _Bytes within 35 of uint.MaxValue
    // wraps; for example 4294967290 + 35 truncates to 29, which is not above _Bytes, and the check
    // below sends that case to hr.
    uint blockSize = (uint)((ulong)_Bytes + 35uL);
    if (blockSize <= _Bytes) {
      hr();
    }
    void* block;
    block = @new(blockSize);
    // A null block goes to _invoke_watson with null arguments instead of being offset and
    // returned.
    if (block == null) {
      _invoke_watson(null, null, null, 0u, 0u);
    }

    void* result;
    // Add 35, then clear the low five bits. Example: a block at 1000 gives 1035 & ~31 = 1024,
    // which is 32-aligned, and the raw address is written at 1020, still inside the block. At most
    // 31 is cleared, so the result is always at least block + 4 and its end stays within the 35
    // spare bytes. The stored word keeps the original allocation recoverable from result - 4.
    result = (void*)(((int)block + 35) & -32);
    *(int*)((int)result - 4) = (int)block;
    return result;
  }
  /// <summary>
  /// Converts a count of 2-byte chars to bytes; counts above 2147483647 go to hr, because doubling
  /// them would not fit in 32 bits.
  /// </summary>
  internal static unsafe char* AllocateChars(std.ai* self, uint _Count) {
    if (_Count > 2147483647u) {
      hr();
    }
    uint size = (uint)((int)_Count * 2);
    void* ptr;
    // Zero bytes gives null without allocating; below 4096 bytes plain @new is used, otherwise the
    // aligned path. Example: 100 chars is 200 bytes from @new, and 3000 chars is 6000 bytes from
    // AllocateAligned.
    ptr = ((size != 0) ? ((size >= 4096u) ? AllocateAligned(size) : @new(size)) : null);
    return (char*)ptr;
  }
  /// <summary>
  /// Empty placement form: it releases nothing.
  /// </summary>
  internal static unsafe void delete(void* block, void* place, c.__clr_placement_new_t tag) {
  }
  /// <summary>
  /// Frees the pointer held in the first word of self, passing 1 as the size; the word itself is
  /// left unchanged.
  /// </summary>
  internal static unsafe void DeleteOwned(std.ax* self) {
    delete(*(void**)self, 1u);
  }
  internal static unsafe void WideStringBufferDestruct(std.x._Bxty* self) {
  }
  internal static unsafe void WideStringDestruct(std.w* self) {
  }
  /// <summary>
  /// Hands the function pointer of ij to _atexit_m.
  /// </summary>
  internal static unsafe void RegisterAtExit() {
    _atexit_m(&ij);
  }
  /// <summary>
  /// Lays the wrapper out as a raw block: offset 0 holds the CDC pointer, 4 the HDC read from
  /// offset 4 of that CDC, 8 the rendering context, 16 and 24 doubles, 32 the state display list,
  /// 40 a flag byte that SetView checks, 48 and 176 buffers that SetView fills, and zeroed ints and
  /// bytes up to 216. Every WinOpenGL method relies on these same offsets.
  /// </summary>
  internal static unsafe GenericEngine.CMIAOWinOpenGL* WinOpenGLConstruct(GenericEngine.CMIAOWinOpenGL* self, CDC* pDC) {
    *(int*)self = (int)pDC;
    HDC__* hdc;
    // The HDC is read only when pDC is nonnull, so a null pDC reaches the assertion and the
    // ArgumentNullException below rather than dereferencing null.
    hdc = ((pDC != null) ? (*(HDC__**)((int)pDC + 4)) : null);
    *(int*)((int)self + 4) = (int)hdc;
    *(int*)((int)self + 8) = 0;
    *(double*)((int)self + 16) = 1000000.0;
    *(double*)((int)self + 24) = 27.0;
    *(int*)((int)self + 32) = 0;
    *(int*)((int)self + 36) = 0;
    *(sbyte*)((int)self + 40) = 0;
    *(sbyte*)((int)self + 192) = 0;
    *(int*)((int)self + 196) = 0;
    *(int*)((int)self + 200) = 0;
    *(int*)((int)self + 204) = 0;
    *(int*)((int)self + 208) = 0;
    *(int*)((int)self + 212) = 0;
    *(sbyte*)((int)self + 216) = 0;
    byte hasDC;
    hasDC = (byte)((pDC != null) ? 1 : 0);
    // Traceur.Assert reports the condition, and the explicit throw that follows still stops
    // construction when pDC is null.
    Commun.Various.Traceur.Assert(hasDC == 1);
    if (pDC == null) {
      throw new ArgumentNullException();
    }

    bool initialized;
    // A null descriptor is handed on to ja.
    initialized = WinOpenGLInit(self, null);
    Commun.Various.Traceur.Assert(initialized);
    // On failure iy runs on the partly set-up wrapper, then InvalidOperationException propagates
    // to the caller.
    if (!initialized) {
      iy(self);
      throw new InvalidOperationException();
    }

    return self;
  }
  /// <summary>
  /// Asserts that a context was stored at offset 8, calls iy, then clears the CDC pointer at offset
  /// 0; the HDC at offset 4 and the other fields keep their values.
  /// </summary>
  internal static unsafe void WinOpenGLDestruct(GenericEngine.CMIAOWinOpenGL* self) {
    byte hasContext;
    hasContext = (byte)((*(int*)((int)self + 8) != 0) ? 1 : 0);
    Commun.Various.Traceur.Assert(hasContext == 1);
    iy(self);
    *(int*)self = 0;
  }
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool WinOpenGLInit(GenericEngine.CMIAOWinOpenGL* self, tagPIXELFORMATDESCRIPTOR* pixelDesc) {
    if (!ja(self, pixelDesc)) {
      return false;
    }

    HGLRC__* context;
    context = wglCreateContext(*(HDC__**)((int)self + 4));
    *(int*)((int)self + 8) = (int)context;
    bool current;
    // The context is stored at offset 8 before this test, so after a failed wglMakeCurrent the
    // field still holds it; a null context short-circuits without calling wglMakeCurrent.
    current = context != null && wglMakeCurrent(*(HDC__**)((int)self + 4), context) == 1;
    if (!current) {
      return false;
    }

    jm(self);
    WinOpenGLBuildStateList(self);
    return true;
  }
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool WinOpenGLMakeCurrent(GenericEngine.CMIAOWinOpenGL* self) {
    HGLRC__* context;
    context = *(HGLRC__**)((int)self + 8);
    return context != null && wglMakeCurrent(*(HDC__**)((int)self + 4), context) == 1;
  }
  /// <summary>
  /// Maps the client rectangle to user space, then sets the viewport, an orthographic volume
  /// centered on the origin and a camera over the user-space center, so the visible area equals the
  /// user rectangle.
  /// </summary>
  internal static unsafe void WinOpenGLSetView(GenericEngine.CMIAOWinOpenGL* self, Commun.MyDrawing.UserZoom zoom, Rectangle client_rect) {
    Commun.MyDrawing.UserRectF userRect = zoom.ClientToUser(client_rect);
    Commun.MyMath.Vect3D center = Commun.MyMath.Vect3D.FromVect2D((Commun.MyMath.Vect2D)userRect.Center);
    // The eye sits one unit above the center on Z and looks straight down at it with +Y as up, so
    // screen X and Y line up with user X and Y.
    Commun.MyMath.Vect3D eye = center;
    eye.Z = 1.0;
    glViewport(client_rect.Left, client_rect.Top, client_rect.Width, client_rect.Height);
    // Each of the two matrices gets glLoadIdentity right after its glMatrixMode, so repeated calls
    // replace the previous view instead of multiplying onto it.
    glMatrixMode(5889u);
    glLoadIdentity();
    double top;
    // Example: a user rectangle 200 wide and 100 high gives glOrtho(-100, 100, -50, 50, ...), and
    // gluLookAt then moves that box to the rectangle's center.
    top = userRect.Height * 0.5;
    double bottom;
    bottom = (0.0 - userRect.Height) * 0.5;
    double halfWidth;
    halfWidth = userRect.Width * 0.5;
    // The near value is 0.1f widened to double. With the eye at Z = 1, near 0.1 and far 20 keep
    // geometry between Z = 0.9 and Z = -19 visible.
    glOrtho(0.0 - halfWidth, halfWidth, bottom, top, 0.10000000149011612, 20.0);
    glMatrixMode(5888u);
    glLoadIdentity();
    gluLookAt(eye.X, eye.Y, eye.Z, center.X, center.Y, center.Z, 0.0, 1.0, 0.0);
    // When the flag byte at offset 40 is set, queried doubles are saved at offset 48, which has
    // room for 16 before offset 176, and queried ints at offset 176. This runs after the
    // projection and camera are set, so the saved values belong to this view; the constructor
    // clears the flag.
    if (*(byte*)((int)self + 40) != 0) {
      glGetDoublev(2983u, (double*)((int)self + 48));
      glGetIntegerv(2978u, (int*)((int)self + 176));
    }

    float zoomFactor;
    // The double at offset 16 starts at 1000000.0 and is replaced here by the zoom factor cubed: a
    // factor of 2 stores 8.0, and a factor of 0.5 stores 0.125.
    zoomFactor = zoom.ZoomFactor;
    *(double*)((int)self + 16) = Math.Pow((double)zoomFactor, 3.0);
  }
  /// <summary>
  /// Presents through the HDC at offset 4 and ignores the result of SwapBuffers.
  /// </summary>
  internal static unsafe void WinOpenGLSwapBuffers(GenericEngine.CMIAOWinOpenGL* self) {
    SwapBuffers(*(HDC__**)((int)self + 4));
  }
  /// <summary>
  /// Records two enables and three disables into one new display list and stores its name at offset
  /// 32, so glCallList on that name replays the whole state in one call. It needs a current
  /// context, which WinOpenGLInit establishes before calling it.
  /// </summary>
  internal static unsafe void WinOpenGLBuildStateList(GenericEngine.CMIAOWinOpenGL* self) {
    uint list;
    list = glGenLists(1);
    *(int*)((int)self + 32) = (int)list;
    glNewList(list, 4864u);
    glDisable(2960u);
    glDisable(3042u);
    glEnable(2884u);
    glEnable(2929u);
    glDisable(3553u);
    glEndList();
  }
  /// <summary>
  /// Forwards self to jr.
  /// </summary>
  internal static unsafe void DoubleVectorDestruct(std.bh* self) {
    jr(self);
  }
  /// <summary>
  /// Reads the first word of self as a buffer address and passes it to jr only when it is nonzero,
  /// so an empty vector releases nothing.
  /// </summary>
  internal static unsafe void DoubleVectorFree(std.bj* self) {
    uint block;
    block = (uint)(*(int*)self);
    if (block != 0) {
      jr(block);
    }
  }
  /// <summary>
  /// Allocates room for _Newcapacity doubles and fills the three words: begin and last both point
  /// to the buffer, end to buffer + capacity. The result is an empty vector with that capacity, and
  /// a capacity of 0 leaves all three words null.
  /// </summary>
  internal static unsafe void DoubleVectorReserve(std.bh* self, uint _Newcapacity) {
    double* buffer;
    buffer = AllocateDoubles((std.bi*)self, _Newcapacity);
    *(int*)self = (int)buffer;
    *(int*)((int)self + 4) = (int)buffer;
    *(int*)((int)self + 8) = (int)(buffer + _Newcapacity);
  }
  /// <summary>
  /// Same bound that AllocateDoubles enforces before multiplying by 8.
  /// </summary>
  internal static unsafe uint DoubleVectorMaxSize(std.bh* self) {
    return 536870911u;
  }
  internal static unsafe double* AllocateDoubles(std.bi* self, uint _Count) {
    if (_Count > 536870911u) {
      hr();
    }
    uint size = (uint)((int)_Count * 8);
    void* ptr;
    ptr = ((size != 0) ? ((size >= 4096u) ? AllocateAligned(size) : @new(size)) : null);
    return (double*)ptr;
  }
  /// <summary>
  /// Thin forward to MessageBoxA that returns its result unchanged.
  /// </summary>
  internal static unsafe int MessageBox(HWND__* hWnd, sbyte* lpText, sbyte* lpCaption, uint uType) {
    return MessageBoxA(hWnd, lpText, lpCaption, uType);
  }
  /// <summary>
  /// Carries both the exception that stopped loading and the one raised while cleaning up, so
  /// neither is lost.
  /// </summary>
  internal static void ThrowNestedLoadException(Exception innerException, Exception nestedException) {
    throw new ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
  }
  internal static void ThrowLoadException(string errorMessage) {
    throw new ModuleLoadException(errorMessage);
  }
  internal static void ThrowLoadException(string errorMessage, Exception innerException) {
    throw new ModuleLoadException(errorMessage, innerException);
  }
  /// <summary>
  /// Adds handler to the module uninitializer; InitializeUninitializer registers OnDomainUnload
  /// through it.
  /// </summary>
  internal static void RegisterUnloadHandler(EventHandler handler) {
    ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
  }
  /// <summary>
  /// Reads the native GUID as one 4-byte field, two 2-byte fields and eight single bytes in memory
  /// order, matching the Guid constructor's parameters; the multi-byte fields are read in the
  /// machine's byte order.
  /// </summary>
  [SecuritySafeCritical]
  internal static unsafe Guid ToGuid(_GUID* guid) {
    Guid result;
    result = new Guid(*(uint*)guid, *(ushort*)((byte*)guid + 4), *(ushort*)((byte*)guid + 6), *((byte*)guid + 8), *((byte*)guid + 9), *((byte*)guid + 10), *((byte*)guid + 11), *((byte*)guid + 12), *((byte*)guid + 13), *((byte*)guid + 14), *((byte*)guid + 15));
    return result;
  }
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool __scrt_is_safe_for_managed_code() {
    uint reason;
    reason = __scrt_native_dllmain_reason;

    if (reason == 0 || reason == 1) {
        return false;
    } 
    return true;
  }
  [SecuritySafeCritical]
  internal static unsafe int DoNothing(void* cookie) {
    GC.KeepAlive(int.MaxValue);
    return 0;
  }
  [SecuritySafeCritical]
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool IsInitializationNeeded() {
    // Initialization is needed when kf() holds and fs is clear, or when kg() holds, fz is clear
    // and the native startup state still has its default value.
    return (((kf() && !fs) || (kg() && !fz && __scrt_current_native_startup_state == default(__scrt_native_startup_state))) ? true : false);
  }
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool IsNativeInitialized() {
    // Returns fq unchanged.
    return fq;
  }
  /// <summary>
  /// Each Reset method returns one fixed-address static to zero, false or default(Progress) and
  /// leaves the others alone.
  /// </summary>
  internal static void ResetInitialized() {
    initialized = 0;
  }
  internal static void ResetUninitializing() {
    uninitializing = 0;
  }
  internal static void ResetIsDefaultDomain() {
    isDefaultDomain = false;
  }
  internal static void ResetProcessProgress() {
    processProgress = default(Progress);
  }
  internal static void ResetAppDomainProgress() {
    appDomainProgress = default(Progress);
  }
  internal static void ResetVtablesProgress() {
    vtablesProgress = default(Progress);
  }
  internal static void ResetNativeProgress() {
    nativeProgress = default(Progress);
  }
  [SecuritySafeCritical]
  internal static unsafe void InitializeDefaultDomain(LanguageSupport* self) {
    SetErrorMessage(self, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
    kj();
  }
  [SecurityCritical]
  [DebuggerStepThrough]
  internal static unsafe void InitializeUninitializer(LanguageSupport* self) {
    SetErrorMessage(self, "The C++ module failed to load during registration for the unload events.\n");
    RegisterUnloadHandler(OnDomainUnload);
  }
  [SecurityCritical]
  internal static void RunAppExitCallbacks() {
    _app_exit_callback();
  }
  [SecurityCritical]
  internal static unsafe int DefaultDomainExit(void* cookie) {
    _exit_callback();
    fs = false;
    if (fw) {
      _cexit();
      __scrt_current_native_startup_state = default(__scrt_native_startup_state);
      fw = false;
    }
    fz = false;
    return 0;
  }
  [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
  [SecurityCritical]
  [PrePrepareMethod]
  internal static void OnDomainUnload(object sender, EventArgs args) {
    if (initialized != 0 && Interlocked.Exchange(ref uninitializing, 1) == 0) {
      bool lastReference;
      // ft counts active initializations; la runs only when this decrement brings ft to zero, and
      // only after the app exit callbacks have run.
      lastReference = Interlocked.Decrement(ref ft) == 0;
      RunAppExitCallbacks();
      if (lastReference) {
        la();
      }
    }
  }
  [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
  [SecurityCritical]
  [DebuggerStepThrough]
  internal static unsafe void Cleanup(LanguageSupport* self, Exception innerException) {
    try {
      bool lastReference;
      lastReference = Interlocked.Decrement(ref ft) == 0;
      RunAppExitCallbacks();
      if (lastReference) {
        la();
      }
      return;
    } catch (Exception nestedException) {
      ThrowNestedLoadException(innerException, nestedException);
      return;
    }
  }
  [SecurityCritical]
  internal static unsafe LanguageSupport* LanguageSupportConstruct(LanguageSupport* self) {
    AllocErrorMessage(self);
    return self;
  }
  [SecurityCritical]
  internal static unsafe void LanguageSupportDestruct(LanguageSupport* self) {
    FreeErrorMessage(self);
  }
  [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
  [SecurityCritical]
  [DebuggerStepThrough]
  internal static unsafe void Initialize(LanguageSupport* self) {
    bool counted;
    counted = false;
    // The empty try with the increment in its finally keeps Interlocked.Increment and counted =
    // true together even if a thread abort arrives, so the catch knows exactly whether ft must be
    // decremented.
    RuntimeHelpers.PrepareConstrainedRegions();
    try {
      SetErrorMessage(self, "The C++ module failed to load.\n");
      RuntimeHelpers.PrepareConstrainedRegions();
      try {
      } finally {
        Interlocked.Increment(ref ft);
        counted = true;
      }
      // Any exception from kx reaches the catch below, which reads whatever message the last
      // SetErrorMessage left.
      kx(self);
    } catch (Exception ex) {
      // Cleanup runs only if ft was incremented. If Cleanup itself throws the nested load
      // exception, ThrowLoadException is not reached.
      if (counted) {
        Cleanup(self, ex);
      }
      ThrowLoadException(GetErrorMessage(self), ex);
    }
  }
  [SecuritySafeCritical]
  internal static unsafe string GetErrorMessage(LanguageSupport* self) {
    IntPtr intPtr;
    intPtr = new IntPtr(*(int*)self);
    GCHandle gCHandle;
    gCHandle = (GCHandle)intPtr;
    return (string)gCHandle.Target;
  }
  [DebuggerStepThrough]
  [SecurityCritical]
  internal static unsafe LanguageSupport* SetErrorMessage(LanguageSupport* self, string t) {
    IntPtr intPtr;
    intPtr = new IntPtr(*(int*)self);
    GCHandle gCHandle;
    gCHandle = (GCHandle)intPtr;
    gCHandle.Target = t;
    return self;
  }
  [DebuggerStepThrough]
  [SecurityCritical]
  internal static unsafe void FreeErrorMessage(LanguageSupport* self) {
    IntPtr intPtr;
    intPtr = new IntPtr(*(int*)self);
    GCHandle gCHandle;
    gCHandle = (GCHandle)intPtr;
    gCHandle.Free();
    *(int*)self = 0;
  }
  [SecuritySafeCritical]
  [DebuggerStepThrough]
  internal static unsafe LanguageSupport* AllocErrorMessage(LanguageSupport* self) {
    IntPtr intPtr;
    intPtr = (IntPtr)GCHandle.Alloc(null);
    *(int*)self = (int)intPtr;
    return self;
  }
  [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
  [SecurityCritical]
  [SecurityPermission(SecurityAction.Assert, UnmanagedCode = true)]
  internal static unsafe int TerminateOnCxxException(_EXCEPTION_POINTERS* pExPtrs) {
    EHExceptionRecord* record;
    record = *(EHExceptionRecord**)pExPtrs;

    if (*(int*)record != unchecked((int)3765269347u)) {
      return 0;
    }

    *(int*)__current_exception() = (int)record;
    int context;
    // The context pointer is the second field of the exception pointers, 4 bytes in.
    context = *(int*)((int)pExPtrs + 4);
    *(int*)__current_exception_context() = context;
    terminate();
    return 0;
  }
  [SecurityCritical]
  [DebuggerStepThrough]
  internal static unsafe ValueType GetLockHandle() {
    if (lockHandle != null) {
      IntPtr intPtr;
      intPtr = new IntPtr(lockHandle);
      return (ValueType)GCHandle.FromIntPtr(intPtr);
    }
    return null;
  }
  [DebuggerStepThrough]
  [SecurityCritical]
  internal static unsafe void SetLockObject(object value) {
    lockHandle = null;
    ln(value);
  }
  [DebuggerStepThrough]
  [SecurityCritical]
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool IsLockCreated() {
    return ((lo() != null) ? true : false);
  }
  [DebuggerStepThrough]
  [SecurityCritical]
  internal static void AddLockRef() {
    if (!IsLockCreated()) {
      object lockObject;
      lockObject = new object();
      SetLockObject(lockObject);
      lockRefCount = 0;
    }
    lockRefCount++;
  }
  [SecurityCritical]
  [DebuggerStepThrough]
  internal static void RemoveLockRef() {
    lockRefCount--;
    if (lockRefCount == 0) {
      lp();
    }
  }
  [SecurityCritical]
  [DebuggerStepThrough]
  internal static void EnterLock() {
    Monitor.Enter(lo());
  }
  [SecurityCritical]
  [DebuggerStepThrough]
  internal static void ExitLock() {
    Monitor.Exit(lo());
  }
  [DebuggerStepThrough]
  [SecurityCritical]
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool TryEnterLock() {
    bool result;
    result = false;
    if (IsLockCreated()) {
      EnterLock();
      result = true;
    }
    return result;
  }
  [SecurityCritical]
  [DebuggerStepThrough]
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool TryExitLock() {
    bool result;
    result = false;
    if (IsLockCreated()) {
      ExitLock();
      result = true;
    }
    return result;
  }
  [SecurityCritical]
  [DebuggerStepThrough]
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool CreateLock() {
    AddLockRef();
    return IsLockCreated();
  }
  [SecurityCritical]
  [DebuggerStepThrough]
  internal static void ReleaseLock() {
    RemoveLockRef();
  }
  [SecurityCritical]
  internal static unsafe int _atexit_helper(delegate*<void> func, uint* __pexit_list_size, delegate*<void>** __ponexitend_e, delegate*<void>** __ponexitbegin_e) {
    delegate*<void> registered = null;

    if (func == null) {
        return -1;
    } 
    if (TryEnterLock()) {
        try {
            delegate*<void>* begin = (delegate*<void>*)DecodePointer(*__ponexitbegin_e);
            delegate*<void>* end = (delegate*<void>*)DecodePointer(*__ponexitend_e);
            // usedBytes / 4 is the entry count, since the code counts 4 bytes per entry.
            int usedBytes = (int)((byte*)end - (byte*)begin);
            // Grows only when the list is full: with capacity 32, 32 stored entries give 31 < 32
            // and trigger growth, while 31 entries still leave the last slot free.
            if (*__pexit_list_size - 1 < (uint)usedBytes >> 2) {
                try {
                    uint sizeBytes = *__pexit_list_size * 4;
                    // Grows by the current byte size, capped at 2048 bytes. Example: 32 entries is
                    // 128 bytes and grows to 256 with capacity 64; at capacity 600, 2400 bytes
                    // grows by 2048 to 4448 and capacity becomes 1112.
                    uint growBytes = (sizeBytes >= 2048u) ? 2048u : sizeBytes;
                    IntPtr grown = Marshal.ReAllocHGlobal(new IntPtr(begin), new IntPtr((int)(sizeBytes + growBytes)));
                    // ReAllocHGlobal may move the block, so end is rebuilt from the new base plus
                    // the saved byte offset before begin is replaced.
                    end = (delegate*<void>*)((byte*)grown.ToPointer() + usedBytes);
                    begin = (delegate*<void>*)grown.ToPointer();
                    uint count = *__pexit_list_size;
                    *__pexit_list_size = count + ((512u >= count) ? count : 512u);
                } catch (OutOfMemoryException) {
                    // If the larger request runs out of memory, the code retries with only 16 more
                    // bytes, room for four entries; a second failure reaches the outer catch and
                    // leaves registered null.
                    IntPtr grown = Marshal.ReAllocHGlobal(new IntPtr(begin), new IntPtr((int)(*__pexit_list_size * 4 + 16)));
                    end = (delegate*<void>*)((byte*)grown.ToPointer() + usedBytes);
                    begin = (delegate*<void>*)grown.ToPointer();
                    *__pexit_list_size = *__pexit_list_size + 4;
                }
            }
            *end = func;
            end++;
            // registered marks success; both pointers are encoded and written back only after the
            // new entry is stored.
            registered = func;
            *__ponexitbegin_e = (delegate*<void>*)EncodePointer(begin);
            *__ponexitend_e = (delegate*<void>*)EncodePointer(end);
        } catch (OutOfMemoryException) {
        } finally {
            // Releases the monitor on every path that entered it, including the swallowed
            // OutOfMemoryException.
            TryExitLock();
        }
    }
    return (registered != null) ? 0 : -1;
  }
  [SecurityCritical]
  [DebuggerStepThrough]
  internal static unsafe int _initatexit_m() {
    bool flag;
    flag = true;

    // Returns 0 when CreateLock reports no lock, without allocating.
    if (CreateLock() != flag) {
        return 0;
    } 
    IntPtr intPtr;
    intPtr = Marshal.AllocHGlobal(128);
    gj = (delegate*<void>*)(void*)EncodePointer(intPtr.ToPointer());
    gn = gj;
    gk = 32u;
    return 1;
  }
  [DebuggerStepThrough]
  [SecurityCritical]
  internal static unsafe int _initatexit_app_domain() {
    bool flag;
    flag = true;

    if (CreateLock() != flag) {
        return 1;
    }

    IntPtr intPtr;
    intPtr = Marshal.AllocHGlobal(128);
    __onexitbegin_app_domain = (delegate*<void>*)(void*)EncodePointer(intPtr.ToPointer());
    __onexitend_app_domain = __onexitbegin_app_domain;
    __exit_list_size_app_domain = 32u;
    return 1;
  }
  [DebuggerStepThrough]
  internal static ModuleHandle GetThisModuleHandle() {
    return typeof(ThisModule).Module.ModuleHandle;
  }
  [DebuggerStepThrough]
  [SecurityCritical]
  internal static unsafe delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken) {
    IntPtr intPtr;
    RuntimeMethodHandle runtimeMethodHandle;
    ModuleHandle moduleHandle;
    moduleHandle = GetThisModuleHandle();
    runtimeMethodHandle = moduleHandle.ResolveMethodHandle((int)(void*)methodToken);
    intPtr = runtimeMethodHandle.GetFunctionPointer();
    return (delegate*<void*>)intPtr.ToPointer();
  }
}
