/*
 * Holds a group destination: a linked-box string that defaults to empty, and an ordered member
 * list filled from Address objects. Every member method acts on one List<object>, and GetMember
 * hands that list out directly, so changes made through it change the group.
 */
using System;
using System.Collections.Generic;

namespace BelnoTo
{
    /// <summary>
    /// グループ宛先。メンバは宛先オブジェクトそのものを保持する。
    /// </summary>
    public class GroupAddress : Address
    {
        public GroupAddress()
            : base()
        {
            _localbox = "";
            _member = new List<object>();
        }

        string _localbox;
        /// <summary>
        /// 連携ボックス("localboxNN")、なしは空文字列
        /// </summary>
        public string Localbox
        {
            set { _localbox = value; }
            get { return _localbox; }
        }

        List<object> _member;

        /// <summary>
        /// メンバ一覧(呼び出し元と共有するリスト)
        /// </summary>
        public List<object> GetMember()
        {
            return _member;
        }

        /// <summary>
        /// メンバ追加
        /// </summary>
        public void SetMember(Address member)
        {
            // Duplicates are not rejected, so the same address can be added twice.
            _member.Add(member);
        }

        /// <summary>
        /// メンバ削除
        /// </summary>
        public void RemoveMember(Address member)
        {
            // Removes only the first matching entry, found by Equals.
            _member.Remove(member);
        }

        /// <summary>
        /// メンバ全削除(連携ボックスはそのまま)
        /// </summary>
        public void ClearMember()
        {
            _member.Clear();
        }

        /// <summary>
        /// 指定の宛先種別のメンバ数
        /// </summary>
        public int GetMemberCount(Type addressType)
        {
            // Counts exact runtime types only, so members of a subclass of addressType are not
            // included.
            return _member.FindAll(m => m.GetType() == addressType).Count;
        }

        /// <summary>
        /// メンバに含まれるか
        /// </summary>
        public bool isContains(Address member)
        {
            return _member.Contains(member);
        }
    }
}
