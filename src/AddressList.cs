/*
 * Holds an address book's entries in a list, plus a pool of free DN numbers that callers draw from
 * when adding entries. The pool exists only when a SettingInfo is supplied; its ceiling comes from
 * the machine group's limits and is resized whenever MachineId is set. AddAdress and LockDn take
 * numbers out of the pool, RemoveAdress gives them back, and ClearAddress and Sort(int) rebuild
 * it. Sort(int) orders by Cnread and renumbers DnWrite with groups last, SortOneTouch orders by
 * numeric Dn and moves groups last, and SortCSVExport only orders by Cnread. Most methods bracket
 * their work with In/Out trace calls, and the pool methods also log failures and show message
 * "9999" before rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;

namespace BelnoTo
{
    public class AddressList
    {
        /// <summary>
        /// Entries in their current order; Sort and SortCSVExport reorder this list in place, while
        /// SortOneTouch replaces it with a new list.
        /// </summary>
        private List<Address> _addressList;                     //アドレス情報
        /// <summary>
        /// Key is a DN number and value its text, and a key present means the number is unused. It
        /// stays null without settings, which turns the pool methods into no-ops. SortedDictionary
        /// keeps keys ascending, so GetFreeDn hands out the lowest number.
        /// </summary>
        private SortedDictionary<int, string> _freeDnList;      //空きDN
        /// <summary>
        /// Highest number the pool may hold: the larger of the group's MaxAddressCount and
        /// MaxAddressCountOneTouch, or 1 when there are no settings.
        /// </summary>
        private int _maxDnNum;                                  //最大登録件数

        private string _machineId;		  //機種ID
        private string _addressNo;		  //アドレス帳No
        private bool _emailEnable;		  //Eメール利用
        private bool _ifaxEnable;		    //iフォト利用
        private int _faxEnable;            //ファクシミリ機器調査のFAX有り・無しの値を保持
        private int _ipfaxEnable;          //ファクシミリ機器調査のIB-FAX有りの値を保持
        private bool _fileEnable;		    //FILE送信アドレス利用
        private bool _groupEnable;		  //グループ利用
        private bool _accesscodeEnable;	//アクセスコード利用
        private bool _boxEnable;		      //i-flashボックス利用
        private string _addressBookName;  //アドレス帳名
        /// <summary>
        /// When false, IsOneTouchForDn reports every DN as outside the one-touch range.
        /// </summary>
        private bool _isOneTouch;         //ワンタッチ指定時のN件目以内か
        private string _filePath;

        /// <summary>
        /// Source of machine-group limits; null means no free-DN pool, and it makes IsOneTouchForDn
        /// end in its catch.
        /// </summary>
        private SettingInfo _sInfo;
        /// <summary>
        /// Limits of the current machine group, read by ResetMaxDnNum.
        /// </summary>
        private MachineGroupInfo _mgInfo;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AddressList()
            : this(null)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="sInfo"></param>
        public AddressList(SettingInfo sInfo)
        {
            _addressList = new List<Address>();
            _machineId = "";
            _addressNo = "";
            _emailEnable = false;
            _ifaxEnable = false;
            _faxEnable = 0;
            _ipfaxEnable = 0;
            _fileEnable = false;
            _groupEnable = false;
            _accesscodeEnable = false;
            _boxEnable = false;
            _addressBookName = ""; ;
            _isOneTouch = false;

            _sInfo = sInfo;

            // With settings, the limit is taken from the group for sInfo.ModelId (not MachineId,
            // which starts empty), and the pool is filled with every number from 1 up to that
            // limit. For example, MaxAddressCount "200" and MaxAddressCountOneTouch "100" give a
            // pool of 1..200. int.Parse throws if either limit is not an integer.
            if (_sInfo != null)
            {
                _mgInfo = sInfo.GetMachineGroup(_sInfo.ModelId);
                _maxDnNum = int.Parse(_mgInfo.MaxAddressCount);         //最大登録数
                int maxOneTouch = int.Parse(_mgInfo.MaxAddressCountOneTouch);   //ワンタッチボタン最大登録数
                if (_maxDnNum < maxOneTouch)
                {
                    _maxDnNum = maxOneTouch;
                }
                InitFreeDnList(1);
            }
            else
            {
                // Without settings the pool stays null, so GetFreeDn returns null and LockDn and
                // ReleaseDn do nothing.
                _maxDnNum = 1;
            }
        }

        /// <summary>
        /// 機種ID
        /// </summary>
        public string MachineId
        {
            get { return _machineId; }
            set
            {
                _machineId = value;
                // The id is stored even without settings. With settings, _mgInfo must be refreshed
                // before ResetMaxDnNum runs, because that method reads its limits to grow or
                // shrink the pool.
                if (_sInfo != null)
                {
                    _mgInfo = _sInfo.GetMachineGroup(value);
                    ResetMaxDnNum();
                }
            }
        }

        /// <summary>
        /// アドレス帳No
        /// </summary>
        public string AddressNo
        {
            get { return _addressNo; }
            set { _addressNo = value; }
        }

        /// <summary>
        /// Eメール利用
        /// </summary>
        public bool EmailEnable
        {
            get { return _emailEnable; }
            set { _emailEnable = value; }
        }

        /// <summary>
        /// iフォト利用
        /// </summary>
        public bool IfaxEnable
        {
            get { return _ifaxEnable; }
            set { _ifaxEnable = value; }
        }

        /// <summary>
        /// FAX利用
        /// </summary>
        public int FaxEnable
        {
            get { return _faxEnable; }
            set { _faxEnable = value; }
        }

        /// <summary>
        /// IP-FAX利用
        /// </summary>
        public int IpfaxEnable
        {
            get { return _ipfaxEnable; }
            set { _ipfaxEnable = value; }
        }

        /// <summary>
        /// FILE利用
        /// </summary>
        public bool FileEnable
        {
            get { return _fileEnable; }
            set { _fileEnable = value; }
        }

        /// <summary>
        /// GROUP利用
        /// </summary>
        public bool GroupEnable
        {
            get { return _groupEnable; }
            set { _groupEnable = value; }
        }

        /// <summary>
        /// アクセスコード利用
        /// </summary>
        public bool AccesscodeEnable
        {
            get { return _accesscodeEnable; }
            set { _accesscodeEnable = value; }
        }

        /// <summary>
        /// BOX利用
        /// </summary>
        public bool BoxEnable
        {
            get { return _boxEnable; }
            set { _boxEnable = value; }
        }

        /// <summary>
        /// アドレス帳名
        /// </summary>
        public string AddressBookName
        {
            get { return _addressBookName; }
            set { _addressBookName = value; }
        }

        /// <summary>
        /// ワンタッチ指定時のN件目以内か
        /// </summary>
        public bool IsOneTouch
        {
            get { return _isOneTouch; }
            set { _isOneTouch = value; }
        }

        #region FilePath
        /// <summary>
        /// FilePath
        /// </summary>
        public string FilePath
        {
            get { return _filePath; }
            set { _filePath = value; }
        }
        #endregion

        /// <summary>
        /// アドレス情報を追加する
        /// </summary>
        public void AddAdress(Address addrInfo)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                // The entry is appended and then its DN is removed from the pool, so GetFreeDn
                // won't hand that number out again. An entry with a blank Dn is appended without
                // claiming a number, and duplicate DNs are accepted.
                _addressList.Add(addrInfo);
                LockDn(addrInfo.Dn);

                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// アドレス情報の総件数を返す
        /// </summary>
        /// <returns></returns>
        public int GetCountAll()

        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                return _addressList.Count;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// アドレス情報を返す
        /// </summary>
        /// <param name="index">行番号</param>
        /// <returns></returns>
        public Address GetAddress(int index)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                // The index must be 0..Count-1, otherwise the list indexer's
                // ArgumentOutOfRangeException propagates; the finally still writes the Out trace.
                return _addressList[index];
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// すべてのアドレスの削除
        /// </summary>
        public void ClearAddress()
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                _addressList.Clear();
                // Clearing also rebuilds the pool from 1, so every number up to _maxDnNum becomes
                // free again; without settings this does nothing.
                InitFreeDnList(1);
            }
            catch
            {
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        #region GetAddressFromDn

        /// <summary>
        /// 指定したDN番号と同じ番号のアドレス情報を返す
        /// </summary>
        /// <param name="dn">DN番号</param>
        /// <returns></returns>
        public Address GetAddressFromDn(string dn)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                Address addressInfo = null;
                // 0が先頭に入っている場合に取得できないため追加
                dn = int.Parse(dn).ToString();

                // After the argument is normalised (e.g. "007" becomes "7"), it is compared with
                // each stored Dn by culture-aware CompareTo, so only entries stored as "7" match.
                // The loop does not stop at the first hit, so with duplicate DNs the last match is
                // returned, and null is returned when nothing matches. A non-numeric or empty
                // argument makes int.Parse throw.
                for (var i = 0; i < _addressList.Count; i++)
                {
                    Address retAddr = _addressList[i];
                    if (retAddr.Dn.CompareTo(dn) == 0)
                    {
                        addressInfo = retAddr;
                    }
                }
                return addressInfo;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }
        #endregion

        /// <summary>
        /// 指定したDN番号と同じ番号のアドレス情報の件数を返す
        /// </summary>
        /// <param name="dn">DN番号</param>
        /// <returns></returns>
        public int GetAddressCountFromDn(string dn)
        {
            try
            {
                int ret = 0;

                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // 0が先頭に入っている場合に取得できないため追加
                dn = int.Parse(dn).ToString();
                
                // Uses the same normalisation and match rule as GetAddressFromDn but counts every
                // hit, so a result above 1 shows that the DN is used more than once.
                for (var i = 0; i < _addressList.Count; i++)
                {
                    if (_addressList[i].Dn.CompareTo(dn) == 0)
                    {
                        ret++;
                    }
                }

                return ret;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// 指定したアドレス情報を削除
        /// </summary>
        /// <param name="addrInfo"></param>
        public void RemoveAdress(Address addrInfo)
        {

            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                // List.Remove drops the first matching entry; the DN is then returned to the pool
                // through ReleaseDn.
                _addressList.Remove(addrInfo);
                ReleaseDn(addrInfo.Dn);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        #region Sort
        /// <summary>
        /// アドレス情報をSort
        /// </summary>
        public void Sort()
        {
            try
            {
                // Full sort: order by Cnread, renumber DnWrite with groups last, and rebuild the
                // pool.
                Sort(0);
            }
            catch
            {
                throw;
            }
        }

        // Sort
        /// <summary>
        /// アドレス情報をSort
        /// </summary>
        /// <param name="type">Type (1：内部並び替え（DN歯抜けチェックなし）</param>
        public void Sort(int type)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                //※ソートにバブルソート使用
                if (_addressList.Count < 1)
                {
                    // An empty list returns here with the pool left as it was; the finally still
                    // logs Out.
                    return;
                }

                // The loop fills slots from the back. countAll counts the slots already settled,
                // and intKey is the slot being settled. Example with keys B, C, A: A is swapped
                // with C to give B, A, C; a rescan finds nothing above C, so that slot is settled;
                // then A is swapped with B at index 0 to give A, B, C, and the loop ends.
                bool loopBreak = false;                                                                     //正常終了フラグ
                int countAll = 1;                                                                           //ソート要素数

                while (loopBreak == false)
                {
                    int intKey = _addressList.Count - countAll;                                             //配列のキー（0～）
                    string readValue = _addressList[intKey].Cnread;                                         //氏名（漢字）
                    bool blnCntFlag = false;                                                                //比較フラグ

                    //添え字が0になるまで
                    for (int i = intKey - 1; i >= 0; i--)
                    {
                        // Keys are compared by ordinal character codes after ToUpper, so letters
                        // compare without case but everything else goes by code point; e.g. "abc"
                        // against "ABD" becomes "ABC" < "ABD".
                        string compValue = _addressList[i].Cnread;
                        //ソートの前後関係を確認し、一致しなかったらソートを行う
                        if (0 < string.CompareOrdinal(compValue.ToUpper(), readValue.ToUpper()))
                        {
                            //切替先の値を一時に収容し、ソートの配列を入れ替えを行う
                            Address temp1 = _addressList[intKey];                                           //当該添え字と一致する配列
                            Address temp2 = _addressList[i];                                                //添え字と-1のを比較確認するために収容
                            // Each RemoveAt followed by Insert at the same index replaces one
                            // element without shifting the others, so these four calls swap slots
                            // i and intKey. Because i is always below intKey, the first pair of
                            // calls does not move intKey.
                            _addressList.RemoveAt(i);                                                       //切り替える配列の中身を消す
                            _addressList.Insert(i, temp1);                                                  //切り替える配列に入れる
                            _addressList.RemoveAt(intKey);                                                  //配列のインデックスから列を消す。
                            _addressList.Insert(intKey, temp2);                                             //切り替える配置に入れる

                            blnCntFlag = true;
                        }
                        //繰り返しに対する処理
                        if (blnCntFlag)                                                                     //配列の要素化を確認するためのフラグ
                        {
                            // After a swap at i > 0 the flag stays true, so countAll is not
                            // advanced and slot intKey is scanned again with its new key. A swap
                            // at i == 0 clears the flag and advances, because slots 1..intKey-1
                            // were already not above the old key, so the entry taken from slot 0
                            // is the largest. A scan with no swap also advances.
                            if (i == 0)                                                                     //添え字が0かどうか
                            {
                                blnCntFlag = false;                                                         //初期値に戻す
                                break;                                                                      //繰り返しから抜ける
                            }
                            break;
                        }
                    }

                    //ループに対する処理
                    if (!blnCntFlag)                                                                        //フラグがtrueだったら回数の更新が行われるのでfalse
                    {
                        countAll++;                                                                         //更新件数を加算して行く
                    }
                    // With a single entry the loop runs once: countAll goes from 1 to 2 and meets
                    // Count.
                    if (_addressList.Count <= countAll)                                                     //要素の数と比較をする
                    {
                        loopBreak = true;                                                                   //ソート終了フラグ
                    }
                }

                // Type 1 stops after ordering: DnWrite is left untouched, and the pool is rebuilt
                // from Count+1, so numbers 1..Count count as taken.
                if (type == 1)
                {
                    ///LocalCallCopy用
                    InitFreeDnList(_addressList.Count + 1);
                    return;
                }

                // グループをリストの後方に移動
                // ソートし直す(グループはDNを後にする)
                List<Address> groupList = new List<Address>();
                // The next DnWrite to hand out to a non-group entry, starting at 1.
                int max = 1;        // 最大DN

                // グループとそれ以外を分ける
                for (int i = 0; i < _addressList.Count; i++)
                {
                    Address wAddress = _addressList[i];
                    // GetType().Equals matches only the exact GroupAddress type, not subclasses.
                    // Non-group entries get DnWrite 1, 2, ... in their sorted order.
                    if (wAddress.GetType().Equals(typeof(GroupAddress)))
                    {
                        // 宛先形式がグループ
                        groupList.Add(wAddress);
                    }
                    else
                    {
                        wAddress.DnWrite = max.ToString();        // 送り用DNの設定
                        max++;
                    }
                }

                // グループをリストの最後にもっていく
                int count = _addressList.Count - groupList.Count + 1;
                // Groups continue the numbering after the non-group entries; e.g. 5 entries
                // including 2 groups give the non-groups 1..3 and the groups 4 and 5. Each group
                // is removed and re-appended, so the groups end up last, in their sorted order
                // relative to each other.
                for (int i = 0; i < groupList.Count; i++)
                {
                    Address wAddress = groupList[i];
                    wAddress.DnWrite = count.ToString();        // 送り用DNの設定
                    count++;

                    _addressList.Remove(wAddress);                      // 一度削除して...
                    _addressList.Add(wAddress);                         // 後ろに追加する
                }

                ///LocalCallCopy用
                InitFreeDnList(_addressList.Count + 1);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }
        #endregion


        #region OneTouch並び替えメソッド
        /// <summary>
        /// OneTouchボタンSortメソッド
        /// </summary>
        public void SortOneTouch()
        {
            try
            {
                // Full variant: order by numeric Dn, then move groups to the end.
                SortOneTouch(0);
            }
            catch
            {
                throw;
            }
        }
        // OneTouchボタン Sort
        /// <summary>
        ///　OneTouchボタン並び替えメソッド
        /// </summary>
        /// <param name="type">Type (1：内部並び替え（DN歯抜けチェックなし）</param>
        public void SortOneTouch(int type)
        {

            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                //ソートにバブルソート使用
                if (_addressList.Count < 1)
                {
                    // An empty list returns here; the finally still logs Out.
                    return;
                }

                bool loopBreak = false;                                                                     //正常終了フラグ
                int countAll = 1;                                                                           //ソート要素数

                while (loopBreak == false)
                {
                    int intKey = _addressList.Count - countAll;                                             //配列のキー（0～）
                    // Uses the same slot-settling loop as Sort(int), keyed on Dn zero-padded to
                    // three digits. Within 0..999, ordinal comparison of these strings follows
                    // numeric order; e.g. 7 becomes "007" and sorts before 12, which becomes
                    // "012". A Dn that is empty or not an integer makes int.Parse throw.
                    string readValue = string.Format("{0:000}", int.Parse(_addressList[intKey].Dn));        //変更 DN値取得　前段に"0"追加 
                    bool blnCntFlag = false;                                                                //比較フラグ

                    //添え字が0になるまで
                    for (int i = intKey - 1; i >= 0; i--)
                    {
                        string compValue = string.Format("{0:000}", int.Parse(_addressList[i].Dn));        //変更 DN値取得　前段に"0"追加 
                        //ソートの前後関係を確認し、一致しなかったらソートを行う
                        if (0 < string.CompareOrdinal(compValue.ToUpper(), readValue.ToUpper()))
                        {
                            //切替先の値を一時に収容し、ソートの配列を入れ替えを行う
                            Address temp1 = _addressList[intKey];                                           //当該添え字と一致する配列
                            Address temp2 = _addressList[i];                                                //添え字と-1のを比較確認するために収容
                            _addressList.RemoveAt(i);                                                       //切り替える配列の中身を消す
                            _addressList.Insert(i, temp1);                                                  //切り替える配列に入れる
                            _addressList.RemoveAt(intKey);                                                  //配列のインデックスから列を消す。
                            _addressList.Insert(intKey, temp2);                                             //切り替える配置に入れる

                            blnCntFlag = true;
                        }
                        //繰り返しに対する処理
                        if (blnCntFlag)                                                                     //配列の要素化を確認するためのフラグ
                        {
                            if (i == 0)                                                                     //添え字が0かどうか
                            {
                                blnCntFlag = false;                                                         //初期値に戻す
                                break;                                                                      //繰り返しから抜ける
                            }
                            break;
                        }
                    }

                    //ループに対する処理
                    if (!blnCntFlag)                                                                        //フラグがtrueだったら回数の更新が行われるのでfalse
                    {
                        countAll++;                                                                         //更新件数を加算して行く
                    }
                    if (_addressList.Count <= countAll)                                                     //要素の数と比較をする
                    {
                        loopBreak = true;                                                                   //ソート終了フラグ

                    }
                }

                //送り用DNに伴い削除
                if (type == 1)
                {
                    // Type 1 returns after ordering by DN. Neither branch of this method touches
                    // DnWrite or the free-DN pool.
                    return;
                }

                // グループをリストの後方に移動
                // ソートし直す(グループはDNを後にする)
                List<Address> groupList = new List<Address>();
                // Entries are split into sortList and groupList, and each list keeps its DN order.
                List<Address> sortList = new List<Address>();

                // グループとそれ以外を分ける
                for (int count = 0; count <= _addressList.Count - 1; count++)
                {
                    Address wAddress = _addressList[count];
                    if (wAddress.GetType().Equals(typeof(GroupAddress)))
                    {
                        // 宛先形式がグループ
                        groupList.Add(wAddress);
                    }
                    else
                    {
                        sortList.Add(wAddress);
                    }
                }

                // The old list object is cleared and the field then refers to sortList; the groups
                // are appended after the non-group entries.
                _addressList.Clear();
                _addressList = sortList;

                // グループをリストの最後にもっていく
                for (int count = 0; count <= groupList.Count - 1; count++)
                {
                    Address wAddress = groupList[count];
                    _addressList.Add(wAddress);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }
        #endregion

        /// <summary>
        /// アドレス情報をSortメソッド(CSVExport専用)
        /// </summary>
        public void SortCSVExport()
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                //※ソートにバブルソート使用
                if (_addressList.Count < 1)
                {
                    return;
                }

                // Same Cnread ordering and slot-settling loop as Sort(int), but groups stay where
                // they sort, and neither DnWrite nor the free-DN pool is changed.
                bool loopBreak = false;                                                                     //正常終了フラグ
                int countAll = 1;                                                                           //ソート要素数

                while (loopBreak == false)
                {
                    int intKey = _addressList.Count - countAll;                                             //配列のキー（0～）
                    string readValue = _addressList[intKey].Cnread;                                         //氏名（漢字）
                    bool blnCntFlag = false;                                                                //比較フラグ

                    //添え字が0になるまで
                    for (int i = intKey - 1; i >= 0; i--)
                    {
                        string compValue = _addressList[i].Cnread;
                        //ソートの前後関係を確認し、一致しなかったらソートを行う
                        if (0 < string.CompareOrdinal(compValue.ToUpper(), readValue.ToUpper()))
                        {
                            //切替先の値を一時に収容し、ソートの配列を入れ替えを行う
                            Address temp1 = _addressList[intKey];                                           //当該添え字と一致する配列
                            Address temp2 = _addressList[i];                                                //添え字と-1のを比較確認するために収容
                            _addressList.RemoveAt(i);                                                       //切り替える配列の中身を消す
                            _addressList.Insert(i, temp1);                                                  //切り替える配列に入れる
                            _addressList.RemoveAt(intKey);                                                  //配列のインデックスから列を消す。
                            _addressList.Insert(intKey, temp2);                                             //切り替える配置に入れる

                            blnCntFlag = true;
                        }
                        //繰り返しに対する処理
                        if (blnCntFlag)                                                                     //配列の要素化を確認するためのフラグ
                        {
                            if (i == 0)                                                                     //添え字が0かどうか
                            {
                                blnCntFlag = false;                                                         //初期値に戻す
                                break;                                                                      //繰り返しから抜ける
                            }
                            break;
                        }
                    }

                    //ループに対する処理
                    if (!blnCntFlag)                                                                        //フラグがtrueだったら回数の更新が行われるのでfalse
                    {
                        countAll++;                                                                         //更新件数を加算して行く
                    }
                    if (_addressList.Count <= countAll)                                                     //要素の数と比較をする
                    {
                        loopBreak = true;                                                                   //ソート終了フラグ
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// 空きDNの生成
        /// </summary>
        /// <param name="firstFreeDn">DN番号(1～)</param>
        private void InitFreeDnList(int firstFreeDn)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // Without settings there is no pool to build, and _freeDnList is left as it is.
                if (_sInfo == null)
                {
                    return;
                }

                // A fresh dictionary replaces the old one, so numbers locked earlier are
                // forgotten. The pool becomes firstFreeDn.._maxDnNum, e.g. 31..100 after sorting
                // 30 entries with a limit of 100, and it is empty when firstFreeDn exceeds the
                // limit.
                _freeDnList = new SortedDictionary<int, string>();
                for (int i = firstFreeDn; i <= _maxDnNum; i++)
                {
                    _freeDnList.Add(i, i.ToString());
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and shown as message "9999" before the exception is
                // rethrown; the other pool methods follow the same pattern.
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// 空きDNの払出し
        /// </summary>
        /// <returns>DN番号</returns>
        public string GetFreeDn()
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // null means there is no pool, which happens when there are no settings.
                if (_freeDnList == null)
                {
                    return null;
                }
                
                // SortedDictionary enumerates keys in ascending order, so the first item is the
                // lowest free number. The number is only read, not removed, so the caller must
                // claim it through AddAdress or LockDn, or the next call returns the same number.
                // An empty pool falls through to null.
                foreach (KeyValuePair<int, string> freeDn in _freeDnList)
                {
                    return freeDn.Value;
                }

                return null;
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// 空きDNの払出し
        /// </summary>
        /// <returns>DN番号</returns>
        public string GetFreeDnOntouch()
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                if (_addressList == null)
                {
                    return null;
                }


                // Ignores the pool and _maxDnNum. Tries 1..Count in turn and returns the first
                // number that no entry's Dn parses to; e.g. DNs 1, 2 and 4 give "3". When 1..Count
                // are all in use it returns Count+1, and an empty list gives "1". Each Dn must
                // parse as an integer, otherwise the exception is logged, shown and rethrown.
                for (int i = 0; i < _addressList.Count; i++)
                {
                    bool dnUsed = false;
                    foreach (Address item in _addressList)
                    {
                        if (int.Parse(item.Dn) == i + 1)
                        {
                            dnUsed = true;
                            break;
                        }
                    }
                    if (dnUsed == false)
                    {
                        return (i + 1).ToString();
                    }
                }
                return (_addressList.Count + 1).ToString(); ;
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// 空きDN数の再作成
        /// </summary>
        public void ResetMaxDnNum()
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // With no pool (no settings) there is nothing to resize, and _maxDnNum keeps its
                // value.
                if (_freeDnList == null)
                {
                    return;
                }

                int oldMaxDnNum = _maxDnNum;
                // Same rule as the constructor: the larger of the two group limits becomes the new
                // ceiling.
                int intMaxDnNum = int.Parse(_mgInfo.MaxAddressCount);           //一般代理送信宛先数
                int intMaxOneTouchNum = int.Parse(_mgInfo.MaxAddressCountOneTouch);

                if (intMaxDnNum < intMaxOneTouchNum)
                {
                    intMaxDnNum = intMaxOneTouchNum;
                }

                _maxDnNum = intMaxDnNum;

                // Shrinking drops the numbers above the new ceiling; Remove ignores keys that are
                // already absent. Growing adds each number above the old ceiling as free, e.g. 100
                // → 150 adds 101..150. Numbers under both ceilings keep their free or taken state.
                if (_maxDnNum < oldMaxDnNum)
                {
                    for (int i = _maxDnNum + 1; i <= oldMaxDnNum; i++)
                    {
                        _freeDnList.Remove(i);
                    }
                }
                else
                {
                    for (int i = oldMaxDnNum + 1; i <= _maxDnNum; i++)
                    {
                        _freeDnList.Add(i, i.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// DN番号のロック
        /// </summary>
        /// <param name="dn">DN番号</param>
        public void LockDn(String dn)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // Takes a number out of the pool. A blank dn or a missing pool is ignored, and
                // locking a number that is already taken does nothing because Remove ignores
                // absent keys. A non-numeric dn makes int.Parse throw.
                if (_freeDnList != null && !String.IsNullOrEmpty(dn))
                {
                    _freeDnList.Remove(int.Parse(dn));
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// DN番号の開放
        /// </summary>
        /// <param name="dn">DN番号</param>
        private void ReleaseDn(String dn)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                if (_freeDnList == null || String.IsNullOrEmpty(dn))
                {
                    return;
                }
                // Adds the number back only if it is absent, so releasing twice is harmless. The
                // stored value keeps the caller's text: "007" goes in under key 7 with value
                // "007", and GetFreeDn would return it in that form.
                if (!_freeDnList.ContainsKey(int.Parse(dn)))
                {
                    _freeDnList.Add(int.Parse(dn), dn);
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// dnかOneTouchの指定をしているか確認
        /// </summary>
        /// <param name="strdn">dn</param>
        /// <returns>true：OneTouchに指定されているdn false:それ以外dn</returns>
        public bool IsOneTouchForDn(string strdn)
        {
            try
            {
                //ワンタッチ登録件数
                MachineGroupInfo mgINfo = _sInfo.GetMachineGroup(MachineId);
                //標準の宛先表のdnはワンタッチ外
                if (!IsOneTouch)
                {
                    // The group is looked up before this check, so with no settings the lookup on
                    // the null _sInfo fails and the catch returns false, even when IsOneTouch is
                    // set.
                    return false;
                }
                // The three range checks are cumulative, so the result is true exactly when dn ≤
                // one-touch + favorite + short counts. For example, with counts of 20, 10 and 50,
                // DN 25 passes the second check and DN 81 falls outside.
                int dn = int.Parse(strdn);                                      //dn
                int oneTouchValue = int.Parse(mgINfo.AddressCountOneTouch);     //OneTouch登録件数
                int favoriteValue = int.Parse(mgINfo.AddressCountFavorite);     //Favorite登録件数
                int shortValue = int.Parse(mgINfo.AddressCountShort);           //短縮登録件数

                //ワンタッチ登録数より小さければワンタッチ
                if (dn <= oneTouchValue)
                {
                    return true;
                }
                //ワンタッチ＋よく使う宛先ならワンタッチ
                if (dn <= oneTouchValue + favoriteValue)
                {
                    return true;
                }
                //ワンタッチ＋よく使う宛先＋短縮登録件数ならワンタッチ
                if (dn <= oneTouchValue + favoriteValue + shortValue)
                {
                    return true;
                }
                //ワンタッチ外
                return false;
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                // Any failure (a parse, or a list with no settings) is logged and reported as "not one-touch".
                return false;
            }
        }
    }
}
