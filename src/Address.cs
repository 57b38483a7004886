/*
 * Holds one address-book entry as plain fields that start as empty strings. The entry's object
 * classes are kept in a list: SetObjectClass adds to it, GetObjectClass reads it and
 * ClearObjectClass empties it. Each of these three methods writes an In and an Out trace entry
 * around its work. AddressList looks entries up by Dn, takes their DN numbers from its free pool,
 * and fills DnWrite when it sorts.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace BelnoTo
{
    public class Address
    {

        private string _subdbid;
        /// <summary>
        /// Matched by AddressList against a DN normalised with int.Parse, so it is expected as
        /// plain decimal text such as "7"; AddressList also parses it as an integer for its free-DN
        /// pool.
        /// </summary>
        private string _dn;		                //DN
        /// <summary>
        /// Filled by AddressList.Sort with a number based on the entry's sorted position, with
        /// groups numbered after all other entries.
        /// </summary>
        private string _dnWrite;		            //DN送り用
        private string _uuid;
        private string _cn;			            //氏名(カナ)(JUC：氏名（漢字）)
        private string _cnread;		                //氏名（漢字）
        private string _cnshort;		            //短縮名
        private string _accesscode;	                //アクセスコード
        /// <summary>
        /// Not set in the constructor, so it starts false.
        /// </summary>
        private bool _accesscodeEnable;	            //アクセスコードボタン状態
        /// <summary>
        /// Object classes of the entry, in the order they were added; duplicates are kept.
        /// </summary>
        private List<string> _objectclass;          //アドレス種別

        public Address()
        {
            _subdbid = "";
            _dn = "";
            _dnWrite = "";
            _uuid = "";
            _cn = "";
            _cnread = "";
            _cnshort = "";
            _accesscode = "";
            _objectclass = new List<string>();
        }

        public string Subdbid
        {
            get { return _subdbid; }
            set { _subdbid = value; }
        }

        public string Dn
        {
            get { return _dn; }
            set { _dn = value; }
        }

        public string DnWrite
        {
            get { return _dnWrite; }
            set { _dnWrite = value; }
        }

        public string Uuid
        {
            get { return _uuid; }
            set { _uuid = value; }
        }

        public string Cn
        {
            get { return _cn; }
            set { _cn = value; }
        }

        public string Cnread
        {
            get { return _cnread; }
            set { _cnread = value; }
        }

        public string Cnshort
        {
            get { return _cnshort; }
            set { _cnshort = value; }
        }

        public string Accesscode
        {
            get { return _accesscode; }
            set { _accesscode = value; }
        }

        public bool AccesscodeEnable
        {
            get { return _accesscodeEnable; }
            set { _accesscodeEnable = value; }
        }

        /// <summary>
        /// Objectclass登録
        /// </summary>
        /// <param name="value"></param>
        public void SetObjectClass(string value)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                _objectclass.Add(value);
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Objectclassを配列で戻す
        /// </summary>
        /// <returns></returns>
        public List<string> GetObjectClass()
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                // Returns the live list, not a copy, so changes made through it alter this entry.
                return _objectclass;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Objectclass初期化メソッド.
        /// </summary>
        public void ClearObjectClass()
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                _objectclass.Clear();
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }

}
