/*
 * Wraps the Win32 GetOpenFileName call in an Explorer-style dialog with a hook procedure and an
 * in-memory child template, so that two caller-supplied WinForms controls can be placed inside the
 * standard dialog. The constructor allocates unmanaged blocks for the file name, file title,
 * caption, template, default extension and filter, and fills the OpenFileName structure; Show runs
 * the modal dialog with it. While the dialog is open, MyHookProc reparents the controls, relabels
 * the OK button and copies each selection change into the file-name buffer, which SelectedPath
 * reads back. Callers construct, call Show, read SelectedPath and then Dispose; after disposal,
 * Show, SelectedPath and another Dispose() throw ObjectDisposedException.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace BelnoTo
{
    /// <summary>
    /// ファイル操作用ダイアログ
    /// </summary>
    internal class OpenFileDialogCustom : IDisposable
    {
        #region 構造体
        /// <summary>
        /// Mirrors the Win32 OPENFILENAME layout field for field. Its size, taken with
        /// Marshal.SizeOf in the constructor, tells the API which version of the structure it
        /// receives, so fields must not be reordered or removed.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        internal struct OpenFileName
        {
            public int lStructSize;
            public IntPtr hwndOwner;
            public IntPtr hInstance;
            public IntPtr lpstrFilter;
            public IntPtr lpstrCustomFilter;
            public int nMaxCustFilter;
            public int nFilterIndex;
            public IntPtr lpstrFile;
            public int nMaxFile;
            public IntPtr lpstrFileTitle;
            public int nMaxFileTitle;
            public IntPtr lpstrInitialDir;
            public IntPtr lpstrTitle;
            public int Flags;
            public short nFileOffset;
            public short nFileExtension;
            public IntPtr lpstrDefExt;
            public int lCustData;
            /// <summary>
            /// Marshalled as a function pointer to MyHookProc, which the dialog calls because the
            /// hook flag is set in Flags.
            /// </summary>
            public OfnHookProc lpfnHook;
            public IntPtr lpTemplateName;
            public IntPtr pvReserved;
            public int dwReserved;
            public int FlagsEx;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        internal struct POINT
        {
            public int X;
            public int Y;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        internal struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

        [StructLayout(LayoutKind.Explicit, CharSet = CharSet.Unicode)]
        internal struct NMHDR
        {
            [FieldOffset(0)]
            public IntPtr hWndFrom;
            [FieldOffset(4 /* 4 */ )]
            public ushort idFrom;
            [FieldOffset(8)]
            public ushort code;
        }


        [StructLayout(LayoutKind.Explicit, CharSet = CharSet.Unicode)]
        internal struct OfNotify
        {
            [FieldOffset(0)]
            public NMHDR hdr;
            [FieldOffset(12 /* size of (hdr) */ )]
            public IntPtr ipOfn;
            [FieldOffset(16 /* size of (hdr) + sizeof(pointer) */ )]
            public IntPtr ipFile;
        }

        /// <summary>
        /// Written into unmanaged memory by BuildDialogTemplate and handed to the dialog as a
        /// template handle. It describes a child dialog holding one item. Sequential layout keeps
        /// fields in declaration order, so the DLGTEMPLATE part must stay ahead of the item part.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        internal class DlgTemplate
        {
            // DLGTEMPLATE members
            public int style = DlgStyle.Ds3dLook | DlgStyle.DsControl | DlgStyle.SsNotify | DlgStyle.WsChild |
                DlgStyle.WsClipSiblings;

            public int extendedStyle = ExStyle.WsExControlParent;  // 拡張スタイル
            public short numItems = 1;  // コントローラの個数
            public short x;
            public short y;
            public short cx;
            /// <summary>
            /// Height of the child dialog in dialog units; x, y and cx stay 0.
            /// </summary>
            public short cy = 20;
            public short reservedMenu; // メニューリソースの文字列配列へのポインタ（なければ0）
            public short reservedClass; // カスタムコントロールのクラスリソースの文字列へのポインタ
            public short reservedTitle; // ダイアログボックスのキャプションのなってポインタ

            // DLGITEM members（コントローラ）
            public int itemStyle = DlgStyle.WsChild; // XPでVisualStyleを設定するため必ず必要
            public int itemExtendedStyle = ExStyle.WsExNoParentNotify;
            public short itemX;
            public short itemY;
            public short itemCx;
            public short itemCy;
            public short itemId; // WM_COMMAND and WM_NOTIFY に渡すメッセージ値。（メニュー以外ならなんでもＯＫぽ）
            public ushort itemClassHdr = 0XFFFF; // （"Panel"のように明示的にクラス指定をする場合は0、暗黙の場合は0xFFFF）
            public short itemClass = 0X82; // ボタン 0x80 エディット 0x81 スタティック 0x82 リストボックス 0x83 スクロールバー 0x84 コンボボックス 0x85
            public short itemText;
            public short itemData; // ユーザーへ渡す追加データ（なければ0）
        }
        #endregion

        #region 外部参照
        internal class OpenFileNameFlags
        {
            public const int ReadOnly = 0x00000001;
            public const int OverWritePrompt = 0x00000002;
            public const int HideReadOnly = 0x00000004;
            public const int NoChangeDir = 0x00000008;
            public const int ShowHelp = 0x00000010;
            public const int EnableHook = 0x00000020;
            public const int EnableTemplate = 0x00000040;
            public const int EnableTemplateHandle = 0x00000080;
            public const int NoValidate = 0x00000100;
            public const int AllowMultiSelect = 0x00000200;
            public const int ExtensionDifferent = 0x00000400;
            public const int PathMustExist = 0x00000800;
            public const int FileMustExist = 0x00001000;
            public const int CreatePrompt = 0x00002000;
            public const int ShareAware = 0x00004000;
            public const int NoReadOnlyReturn = 0x00008000;
            public const int NoTestFileCreate = 0x00010000;
            public const int NoNetworkButton = 0x00020000;
            public const int NoLongNames = 0x00040000;
            public const int Explorer = 0x00080000;
            public const int NoDereferenceLinks = 0x00100000;
            public const int LongNames = 0x00200000;
            public const int EnableIncludeNotify = 0x00400000;
            public const int EnableSizing = 0x00800000;
            public const int DontAddToRecent = 0x02000000;
            public const int ForceShowHidden = 0x10000000;
        }

        internal class WindowMessage
        {
            public const ushort InitDialog = 0x0110;
            public const ushort Size = 0x0005;
            public const ushort Notify = 0x004E;
        }

        /// <summary>
        /// Notification codes as 16-bit values, counted down from the first one. SelChange is the
        /// one MyHookProc compares against the code in the notification header.
        /// </summary>
        internal class CommonDlgNotification
        {
            const ushort First = 0xFFFF - 0x0258;
            public const ushort InitDone = 0xFFFF - 0x0258;
            public const ushort SelChange = 0xFFFF - 0x0259;
            public const ushort FolderChange = 0xFFFF - 0x025A;
            public const ushort ShareViolation = 0xFFFF - 0x025B;
            public const ushort Help = 0xFFFF - 0x025C;
            public const ushort FileOk = 0xFFFF - 0x025D;
            public const ushort TypeChange = 0xFFFF - 0x025E;
            public const ushort IncludeItem = 0xFFFF - 0x025F;
        }

        /// <summary>
        /// Messages sent to the dialog window: GetFilePath fills a buffer with the full path of the
        /// current selection, and SetControlText changes the text of a control chosen by its ID.
        /// </summary>
        internal class CommonDlgMessage
        {
            const ushort User = 0x400;
            const ushort First = 0x400 + 100;
            public const ushort GetFilePath = First + 1;
            public const ushort SetControlText = First + 4;
        }

        internal class DlgStyle
        {
            public const int DsSetFont = 0x00000040;
            public const int Ds3dLook = 0x0004;
            public const int DsControl = 0x0400;
            public const int WsChild = 0x40000000;
            public const int WsClipSiblings = 0x04000000;
            public const int WsVisible = 0x10000000;
            public const int WsGroup = 0x00020000;
            public const int SsNotify = 0x00000100;

        }

        internal class ExStyle
        {
            public const int WsExNoParentNotify = 0x00000004;
            public const int WsExControlParent = 0x00010000;
        }


        public class NativeMethods
        {
            [DllImport("User32.dll", CharSet = CharSet.Unicode)]
            internal static extern IntPtr GetDlgItem(IntPtr hWndDlg, short Id);

            [DllImport("User32.dll", CharSet = CharSet.Unicode)]
            internal static extern IntPtr GetParent(IntPtr hWnd);

            [DllImport("User32.dll", CharSet = CharSet.Unicode)]
            internal static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

            [DllImport("User32.dll", CharSet = CharSet.Unicode)]
            internal static extern uint SendMessage(IntPtr hWnd, uint msg, uint wParam, StringBuilder buffer);

            [DllImport("user32.dll", CharSet = CharSet.Unicode)]
            internal static extern int GetWindowRect(IntPtr hWnd, ref RECT rc);

            [DllImport("user32.dll", CharSet = CharSet.Unicode)]
            internal static extern int GetClientRect(IntPtr hWnd, ref RECT rc);

            [DllImport("user32.dll", CharSet = CharSet.Unicode)]
            internal static extern bool ScreenToClient(IntPtr hWnd, ref POINT pt);

            [DllImport("user32.dll", CharSet = CharSet.Unicode)]
            internal static extern bool MoveWindow(IntPtr hWnd, int X, int Y, int Width, int Height, bool repaint);

            [DllImport("ComDlg32.dll", CharSet = CharSet.Unicode)]
            internal static extern bool GetOpenFileName(ref OpenFileName ofn);

            [DllImport("ComDlg32.dll", CharSet = CharSet.Unicode)]
            internal static extern int CommDlgExtendedError();
        }
        #endregion

        /// <summary>
        /// MyHookProc matches this signature so it can be stored in OpenFileName.lpfnHook.
        /// </summary>
        internal delegate IntPtr OfnHookProc(IntPtr hWnd, ushort msg, int wParam, int lParam);

        const int _MAX_PATH = 260;  // MAX_PATH=260は#define宣言されている

        /// <summary>
        /// Fixed positions and sizes in pixels for the two user controls. FindAndResizePanels
        /// applies them on every resize and selection change, so their place stays the same however
        /// the dialog is sized. Example: control 1 sits at 0x73, 0x168, that is 115, 360, and is
        /// 100 by 20.
        /// </summary>
        const int _USER_CONTROL_1_X = 0x73;
        const int _USER_CONTROL_1_Y = 0x168;
        const int _USER_CONTROL_1_W = 0x64;
        const int _USER_CONTROL_1_H = 0x14;
        const int _USER_CONTROL_2_X = 0xE4;
        const int _USER_CONTROL_2_Y = 0x163;
        const int _USER_CONTROL_2_W = 0x11F;
        const int _USER_CONTROL_2_H = 0x14;
        /// <summary>
        /// Control ID of the dialog's OK button, which MyHookProc relabels.
        /// </summary>
        const int _CONTENT_OK_ID = 1;

        /// <summary>
        /// The file-name buffer is both the dialog's input, the initial file name, and its output,
        /// the chosen or last selected path.
        /// </summary>
        IntPtr _fileNameBuffer;
        IntPtr _fileTitleBuffer;
        IntPtr _titleBuffer;
        OpenFileName _ofn;
        Control _userControl1;
        Control _userControl2;
        IntPtr _ipTemplate;

        // 多重破棄されるインスタンスの検出用のフラグ
        bool IsDisposed;

        public OpenFileDialogCustom(string defaultExtension, string fileName, string filter, string dlgTitle, Control userControl1, Control userControl2)
        {
            try
            {
                // Each buffer holds _MAX_PATH UTF-16 characters at two bytes each, so 260
                // characters take 520 bytes.
                _fileNameBuffer = Marshal.AllocCoTaskMem(_MAX_PATH * 2);
                _fileTitleBuffer = Marshal.AllocCoTaskMem(_MAX_PATH * 2);
                _titleBuffer = Marshal.AllocCoTaskMem(_MAX_PATH * 2);

                // The buffers are zeroed first because the text copied in below carries no
                // terminator of its own; the remaining zeros end the string.
                byte[] zeroBytes = new byte[_MAX_PATH * 2 + 2];
                for (int i = 0; i < _MAX_PATH * 2 + 2; i++)
                {
                    zeroBytes[i] = 0;
                }

                Marshal.Copy(zeroBytes, 0, _fileNameBuffer, _MAX_PATH * 2);
                Marshal.Copy(zeroBytes, 0, _fileTitleBuffer, _MAX_PATH * 2);
                Marshal.Copy(zeroBytes, 0, _titleBuffer, _MAX_PATH * 2);

                // The template must exist before the structure is filled, since its pointer goes
                // into hInstance.
                _ipTemplate = BuildDialogTemplate();

                _ofn.lStructSize = Marshal.SizeOf(_ofn);
                _ofn.lpstrFile = _fileNameBuffer;
                // nMaxFile and nMaxFileTitle count characters, not bytes, so they equal _MAX_PATH
                // while each buffer is twice that many bytes.
                _ofn.nMaxFile = _MAX_PATH;
                _ofn.lpstrDefExt = Marshal.StringToCoTaskMemUni(defaultExtension);
                _ofn.lpstrFileTitle = _fileTitleBuffer;
                _ofn.nMaxFileTitle = _MAX_PATH;
                // StringToCoTaskMemUni copies the filter as given, so any separators the dialog
                // needs must already be in the string.
                _ofn.lpstrFilter = Marshal.StringToCoTaskMemUni(filter);
                // OFN_HIDEREADONLY|OFN_ENABLEHOOK|OFN_ENABLETEMPLATEHANDLE|OFN_EXPLORER|OFN_ENABLESIZING
                _ofn.Flags = 8913060;
                // With a template-handle flag, hInstance carries the template's memory block
                // rather than a module handle.
                _ofn.hInstance = _ipTemplate;
                _ofn.lpfnHook = MyHookProc;
                _ofn.lpstrTitle = _titleBuffer;
                // The owner is the process's main window, so the dialog is modal to it; with no
                // main window the handle is zero and the dialog has no owner.
                _ofn.hwndOwner = Process.GetCurrentProcess().MainWindowHandle;

                UnicodeEncoding unicode = new UnicodeEncoding();
                // UnicodeEncoding yields UTF-16LE bytes without a terminator. A 12-character name
                // writes 24 bytes, and the zeroed remainder ends it; the title is copied the same
                // way.
                byte[] bufferFileName = unicode.GetBytes(fileName);
                Marshal.Copy(bufferFileName, 0, _fileNameBuffer, bufferFileName.Length);
                byte[] bufferDlgTitle = unicode.GetBytes(dlgTitle);
                Marshal.Copy(bufferDlgTitle, 0, _titleBuffer, bufferDlgTitle.Length);

                // The controls are only stored here; they are moved into the dialog when it sends
                // WM_INITDIALOG.
                _userControl1 = userControl1;
                _userControl2 = userControl2;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Runs only when Dispose() was not called, since Dispose(true) suppresses finalization; it
        /// frees the same unmanaged blocks.
        /// </summary>
        ~OpenFileDialogCustom()
        {
            Dispose(false);
        }

        /// <summary>
        /// ダイアログテンプレートの作成
        /// </summary>
        private IntPtr BuildDialogTemplate()
        {
            try
            {
                var dlgTemplate = new DlgTemplate();
                // The block is exactly as large as the marshalled class; the caller keeps the
                // returned pointer in _ipTemplate, and Dispose frees it.
                IntPtr ipTemplate = Marshal.AllocCoTaskMem(Marshal.SizeOf(dlgTemplate));
                Marshal.StructureToPtr(dlgTemplate, ipTemplate, true);
                return ipTemplate;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// フックプロシージャ
        /// </summary>
        /// <param name="hWnd">ウィンドウハンドル</param>
        /// <param name="msg">uint型メッセージ</param>
        /// <param name="wParam">WPARAM型パラメータ</param>
        /// <param name="lParam">LPARAM型情報</param>
        /// <returns>コールバック結果</returns>
        public IntPtr MyHookProc(IntPtr hWnd, ushort msg, int wParam, int lParam)
        {
            try
            {
                // A zero window handle returns at once, before the disposal check.
                if (hWnd == IntPtr.Zero)
                {
                    return IntPtr.Zero;
                }

                if (IsDisposed)
                {
                    throw new ObjectDisposedException(this.ToString());
                }

                switch (msg)
                {
                    case WindowMessage.InitDialog:
                        // WM_INITDIALOGで親をセット
                        IntPtr parent = NativeMethods.GetParent(hWnd);
                        // hWnd is the child dialog built from the template, and its parent is the
                        // visible file dialog. The user controls are therefore reparented there,
                        // and the OK button is relabelled through a message to that window.
                        NativeMethods.SetParent(_userControl1.Handle, parent);
                        NativeMethods.SetParent(_userControl2.Handle, parent);
                        // This is the new OK button label; the ampersand makes S its access key.
                        var txt = new StringBuilder("保存(&S)");
                        NativeMethods.SendMessage(parent, CommonDlgMessage.SetControlText, _CONTENT_OK_ID, txt);
                        return IntPtr.Zero;
                    // Each resize puts the controls back at their fixed positions.
                    case WindowMessage.Size:
                        FindAndResizePanels(hWnd);
                        return IntPtr.Zero;
                    case WindowMessage.Notify:
                        // lParam points to an OFNOTIFY structure; only the notification code in
                        // its header is checked.
                        var ofNotify = (OfNotify)Marshal.PtrToStructure(new IntPtr(lParam), typeof(OfNotify));
                        if (ofNotify.hdr.code == CommonDlgNotification.SelChange)
                        {
                            // On every selection change the controls are repositioned and the
                            // current path is fetched from the dialog window, the parent of hWnd.
                            FindAndResizePanels(hWnd);

                            IntPtr parentWnd = NativeMethods.GetParent(hWnd);
                            var buffer = new StringBuilder(_MAX_PATH);
                            // GetFilePath fills the builder with up to _MAX_PATH characters of the
                            // selected item's full path.
                            NativeMethods.SendMessage(parentWnd, CommonDlgMessage.GetFilePath, _MAX_PATH, buffer);
                            String selectedPath = buffer.ToString();
                            UnicodeEncoding unicode = new UnicodeEncoding();
                            // The terminator ends the path where a longer earlier one continued.
                            byte[] bufferSelectedPath = unicode.GetBytes(selectedPath + "\0");
                            // Writing into the file-name buffer makes the last selection readable
                            // through SelectedPath, even after the dialog closes.
                            Marshal.Copy(bufferSelectedPath, 0, _fileNameBuffer, bufferSelectedPath.Length);
                        }
                        return IntPtr.Zero;
                }
                // Returning zero leaves every message to the dialog's default processing.
                return IntPtr.Zero;
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void FindAndResizePanels(IntPtr hWnd)
        {
            // Moves both controls to their constant rectangles and repaints them; the positions
            // are relative to each control's current parent window.
            NativeMethods.MoveWindow(_userControl1.Handle, _USER_CONTROL_1_X, _USER_CONTROL_1_Y, _USER_CONTROL_1_W, _USER_CONTROL_1_H, true);
            NativeMethods.MoveWindow(_userControl2.Handle, _USER_CONTROL_2_X, _USER_CONTROL_2_Y, _USER_CONTROL_2_W, _USER_CONTROL_2_H, true);
        }

        /// <summary>
        /// ダイアログ表示
        /// </summary>
        public bool Show()
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.ToString());
            }

            // Blocks until the dialog closes. Returns true when the user confirms, and false on
            // cancel or error; CommDlgExtendedError tells the two apart.
            return NativeMethods.GetOpenFileName(ref _ofn);
        }

        /// <summary>
        /// フルパス
        /// </summary>
        public string SelectedPath
        {
            get
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException(this.ToString());
                }

                // Reads UTF-16 characters from the file-name buffer up to the first zero; before
                // Show, this is the initial name passed to the constructor.
                return Marshal.PtrToStringUni(_fileNameBuffer);
            }
        }

        #region IDisposable メンバ

        /// <summary>
        /// リソース破棄
        /// </summary>
        public void Dispose()
        {
            // A second Dispose() throws instead of freeing the blocks again.
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.ToString());
            }
            Dispose(true);
        }

        /// <summary>
        /// AllocCoTaskMemによるメモリのアンマネージドリソースの破棄
        /// </summary>
        /// <param name="disposing">為
        ///             マネージオブジェクトも破棄するかどうか。
        ///             通常はパブリックメソッドからの呼び出しなので、
        ///             <c>ture</c>を指定することになる。
        /// </param>
        public void Dispose(bool disposing)
        {
            // Dispose() calls this with true, which also stops the finalizer; the finalizer calls
            // it with false. Both paths free the same unmanaged blocks.
            if (disposing)
            {
                GC.SuppressFinalize(this);
            }

            // MemoryAllocによるメモリのアンマネージドリソースの破棄
            // Flags=OFN_ENABLEHOOKしていなければこれは不要。受信した構造体からの復元化で良い
            Marshal.FreeCoTaskMem(_fileNameBuffer);
            Marshal.FreeCoTaskMem(_fileTitleBuffer);
            Marshal.FreeCoTaskMem(_titleBuffer);
            Marshal.FreeCoTaskMem(_ipTemplate);
            Marshal.FreeCoTaskMem(_ofn.lpstrDefExt);
            Marshal.FreeCoTaskMem(_ofn.lpstrFilter);
            // Set last, after every block is freed; from then on Show, SelectedPath, MyHookProc
            // and Dispose() throw.
            IsDisposed = true;
        }

        #endregion
    }
}
