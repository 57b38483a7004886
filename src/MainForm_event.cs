/*
 * Handles edits in the main address grid and keeps the in-memory address list, the undo state and
 * the menu and toolbar buttons in step with them. dgvMain_CellValueChanged is the central path. It
 * first drops events that earlier steps asked it to ignore and handles moving an address to
 * another list number. It then records the edited cell for undo and either creates an address
 * object of the kind picked in tscKind or writes the cell into the existing object through the
 * Set* helpers, and finally adjusts input limits on file and IP fax rows. m_pUndo, m_undoVal and
 * m_selectVal are shared undo state that clearPUndo resets and changePUndo moves.
 * dgvMain_CellBeginEdit and dgvMain_CellEndEdit work as a pair, since the second restores the
 * shortcut keys the first saved.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.IO;

namespace BelnoTo
{
	/// <summary>
	/// メイン画面
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Runs for every committed cell value, including values this method itself writes into
		/// dgvMain, so the guards at the top decide which re-entries are ignored. Any exception is
		/// logged and shown as message 9999 instead of being rethrown.
		/// </summary>
		private void dgvMain_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			try{
				// Each handler in this file writes an entry trace here and an exit trace in its
				// finally block, so the exit line also appears after early returns.
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In
				                       , this.GetType().FullName
				                       , System.Reflection.MethodBase.GetCurrentMethod().Name);
				
				// One-shot guard set just before this method writes m_oldAddrNo back into the
				// list-number cell; that write raises this event again, and the flag makes the
				// echo return without being handled as a user edit.
				if(_noChangedAddressNoList)
				{
					_noChangedAddressNoList = false;
					return;
				}
				// Second one-shot guard; the first event that sees it clears it and returns.
				if(_noChange){
					_noChange = false;
					return;
				}
				// Mono raises this for a cell of the new row while the current cell is in that row:
				// for an edit before the row becomes an entry row, so the edit is handled again
				// once it has, and for the defaults that dgvMain_UserAddedRow writes there.
				if(dgvMain.CurrentCell!=null&&e.RowIndex.Equals(dgvMain.NewRowIndex)&&e.RowIndex.Equals(dgvMain.CurrentCell.RowIndex)){
					// While the editor is still open, the same handler is queued through
					// BeginInvoke with the same arguments, so it runs again once the current
					// message is done.
					if(dgvMain.IsCurrentCellInEditMode){
						BeginInvoke(new DataGridViewCellEventHandler(dgvMain_CellValueChanged), sender, e);
					}
					return;
				}
				// Always 0 here, so 5+offset to 12+offset address the fixed columns 5 to 12.
				int offset = 0;

				// Moving an address to another address list applies only to non one-touch lists,
				// for an existing entry row in the list-number column.
				if(!_addrList.IsOneTouch){
					if(e.ColumnIndex.Equals((int)GridColumIndexNameAll.AddressListNo)&&dgvMain.CurrentCell!=null&&!((DataGridViewEx)sender).Rows[e.RowIndex].IsNewRow){
						// The row needs a SeqNo, and list-number text equal to m_oldAddrNo counts
						// as no move.
						if(dgvMain[(int)GridColumIndexNameAll.SeqNo,e.RowIndex].Value!=null&&!dgvMain[(int)GridColumIndexNameAll.AddressListNo,e.RowIndex].Value.ToString().Equals(m_oldAddrNo)){
							List<GroupAddress> groupList = new List<GroupAddress>();
							Address addr = null;
							if(dgvMain[(int)GridColumIndexNameAll.SeqNo,e.RowIndex].Value!=null){
								addr = _addrList.GetAddressFromDn(dgvMain[(int)GridColumIndexNameAll.SeqNo,e.RowIndex].Value.ToString());
							}
							// When GroupMemberChk reports membership, the groups it put into
							// groupList are named to the user and, on confirmation, lose addr as a
							// member.
							if(GroupMemberChk(_addrList, addr, ref groupList)){
								string groupNames = "";
								// Builds a comma-separated list of bracketed group names; for
								// example, groups A and B give "[A],[B]".
								for(int i = 0; i < groupList.Count; i++){
									GroupAddress groupA = groupList[i];
									if(string.IsNullOrEmpty(groupNames)){
										groupNames = "["+groupA.Cn+"]";
									}else{
										groupNames = groupNames + ",[" + groupA.Cn + "]"; 
									}

								}
								Message.ShowMessageDlg("3016","["+ addr.Cn+ "]", groupNames);
								// Answering No restores the previous list number; the flag is set
								// first so the event raised by that write is skipped.
								if(Message.ShowMessageDlg("1002").Equals(System.Windows.Forms.DialogResult.No)){
									_noChangedAddressNoList = true;
									dgvMain[(int)GridColumIndexNameAll.AddressListNo,e.RowIndex].Value = m_oldAddrNo;
									return;
								}else{
									for(int i = 0; i < groupList.Count; i++){
										GroupAddress group = groupList[i];
										group.RemoveMember(addr);
										// Finds the grid row whose SeqNo equals the group's Dn and
										// sets its column 5 to the remaining member count, plus
										// one when the group has a Localbox; for example, 2
										// members left with a Localbox shows 3.
										for(int j = 0; j < dgvMain.Rows.Count; j++){
											if(dgvMain[(int)GridColumIndexNameAll.SeqNo,j].Value!=null&&dgvMain[(int)GridColumIndexNameAll.SeqNo,j].Value.ToString().Equals(group.Dn)){
												int count = group.GetMember().Count;
												if(!string.IsNullOrEmpty(group.Localbox)){
													count++;
												}
												dgvMain[5+offset,j].Value = count;
												break;
											}
										}
									}
								}
								
							}else{
								if(Message.ShowMessageDlg("1002").Equals(System.Windows.Forms.DialogResult.No)){
									_noChangedAddressNoList = true;
									dgvMain[(int)GridColumIndexNameAll.AddressListNo,e.RowIndex].Value = m_oldAddrNo;
									return;
								}else{
									// If the moved row is itself a group, its members are cleared
									// and its count cell set to 0.
									Address ad = null;									
									if(dgvMain[(int)GridColumIndexNameAll.SeqNo,e.RowIndex].Value!=null){
										ad = _addrList.GetAddressFromDn(dgvMain[(int)GridColumIndexNameAll.SeqNo,e.RowIndex].Value.ToString());
									}
									// Compares the runtime type name, so only GroupAddress itself
									// matches.
									if(ad.GetType().Name.Equals("GroupAddress")){
										((GroupAddress)ad).ClearMember();
										dgvMain[5+offset,e.RowIndex].Value = 0;
									}
										
								}
							}
							// These three calls run only after the move was confirmed, in this
							// order.
							ChangeAddrList(e.RowIndex, e.ColumnIndex);
							SetDataGridColums();
							SetAddresList();
							
						}
					}
				}
				// Continues only when there is a current cell and the edited column is visible,
				// and the cell either holds a value other than m_selectVal or is now empty;
				// otherwise the else branch ends the handler without marking the form edited.
				if((dgvMain.CurrentCell!=null&&dgvMain[e.ColumnIndex,e.RowIndex].Value!=null&&!dgvMain[e.ColumnIndex,e.RowIndex].Value.Equals(m_selectVal)&&!(dgvMain.Columns[e.ColumnIndex].Visible==false))
				   ||(dgvMain.CurrentCell!=null&&(dgvMain[e.ColumnIndex,e.RowIndex].Value==null&&dgvMain.Columns[e.ColumnIndex].Visible==true))){
					// Columns 0 to 2 of a row with no SeqNo yet: in one-touch mode, the number
					// typed into the list-number cell must not already be in use.
					if(e.ColumnIndex<=2&&dgvMain[(int)GridColumIndexNameAll.SeqNo,e.RowIndex].Value==null){
						if(_addrList.IsOneTouch){
							if(dgvMain.CurrentCell.ColumnIndex.Equals((int)GridColumIndexNameAll.AddressListNo)&&dgvMain[(int)GridColumIndexNameAll.AddressListNo,dgvMain.CurrentCell.RowIndex].Value!=null){
								// memberFlag turns true when the number from getDnNumber is
								// already an address Dn, or when another row shows the same
								// list-number text; in either case the cell is set back to
								// m_oldAddrNo.
								bool memberFlag = false;
								if(dgvMain[(int)GridColumIndexNameAll.AddressListNo,dgvMain.CurrentCell.RowIndex]!=null&&_addrList.GetAddressFromDn(getDnNumber(dgvMain[(int)GridColumIndexNameAll.AddressListNo,dgvMain.CurrentCell.RowIndex].Value.ToString()))!=null){
									memberFlag = true;
								}
								if(!memberFlag){
									for(int i = 0;i<dgvMain.RowCount;i++){
		                            	if(!i.Equals(dgvMain.CurrentCell.RowIndex)&&dgvMain[(int)GridColumIndexNameAll.AddressListNo,i].Value!=null&&dgvMain[(int)GridColumIndexNameAll.AddressListNo,dgvMain.CurrentCell.RowIndex]!=null&&dgvMain[(int)GridColumIndexNameAll.AddressListNo,i].Value!=null&&dgvMain[(int)GridColumIndexNameAll.AddressListNo,dgvMain.CurrentCell.RowIndex].Value.ToString().Equals( dgvMain[(int)GridColumIndexNameAll.AddressListNo,i].Value.ToString() )){
		                            		memberFlag = true;
		                            		break;
		                            	}
                            		}
								}
								if(memberFlag){
									dgvMain[(int)GridColumIndexNameAll.AddressListNo,dgvMain.CurrentCell.RowIndex].Value = m_oldAddrNo;
								}
							}
						}
					}else if(m_pUndo!=null){
	                	mnuItemBack.Enabled = true;
	                	tsUndo.Enabled = true;
                	}
					// Undo recording covers columns above 2, except the member-count column of
					// group rows and combo box cells.
					if(2<e.ColumnIndex){
						if(!e.ColumnIndex.Equals(5+offset)||!dgvMain[(int)GridColumIndexNameAll.Type,dgvMain.CurrentCell.RowIndex].Value.ToString().Equals(KIND_GROUP)){
							if(!(dgvMain[e.ColumnIndex,e.RowIndex].GetType().Name.Equals(DGV_COMBBOX_CELL))){
								Point p;
	                			p = new Point();
	                			// The cell is recorded only when it is the current cell or is
	                			// selected.
	                			if(e.ColumnIndex.Equals(dgvMain.CurrentCell.ColumnIndex)&&e.RowIndex.Equals(dgvMain.CurrentCell.RowIndex) || dgvMain[e.ColumnIndex,e.RowIndex].Selected){
	                				p.X = e.ColumnIndex;
	                				p.Y = e.RowIndex;
	                				int i = 0;
			                		// On first use, the undo array is sized to the number of
			                		// selected cells; later edits fill it slot by slot.
			                		if(m_pUndo==null){
			                			m_pUndo = new Point[GetSelectedCellCount()];
			                			mnuItemBack.Enabled = true;
                						tsUndo.Enabled = true;
			                		}
				                 	// A slot holding (0,0) counts as free. Only columns above 2
				                 	// are recorded, so a used slot never has X equal to 0. When no
				                 	// free slot is left, the point is not stored.
				                 	while(m_pUndo.Length>i){
				                 		if(m_pUndo[i].X.Equals(0)){
				                 			if(m_pUndo[i].Y.Equals(0)){
				                 				m_pUndo.SetValue(p,i);
				                 				break;
				                 			}
				                 		}
		                  				i++;
	                				}
				                 }
		                 		// The undo value is taken from m_selectVal; when it has length 1,
		                 		// the array is replaced by one slot holding this cell, dropping
		                 		// earlier points.
		                 		m_undoVal = m_selectVal;
		                 		if(m_undoVal!=null){
		                 			if(m_undoVal.Length.Equals(1)){
		                 				m_pUndo = new Point[1];
		                 				m_pUndo.SetValue(p,0);
		                 			}
			                 	}
							}
						}
					}
					// Editing a combo box cell while exactly one cell is selected discards all
					// undo state through clearPUndo.
					if(dgvMain.CurrentCell.GetType().Name.Equals(DGV_COMBBOX_CELL)){
						if(dgvMain.SelectedCells.Count.Equals(1)){
					  		clearPUndo();
						}
                 	}
				}else{
					return;
				}
				// Any accepted change switches to edit mode and enables saving, checking and CSV
				// export, even for the new row, which returns right after.
				EditMode();
                mnuItemSave.Enabled = true;
                mnuItemSaveAs.Enabled = true;
                mnuItemCheck.Enabled = true;
                mnuItemCsvExport.Enabled = true;
                tsbSave.Enabled = true;
                if(((DataGridViewEx)sender).Rows[e.RowIndex].IsNewRow)
					return;
				// A row without SeqNo has no address object yet, so one of the kind shown in
				// tscKind is built and added to _addrList; any other row updates its existing
				// object in the else branch.
				if(dgvMain[(int)GridColumIndexNameAll.SeqNo,e.RowIndex].Value==null){
					// count is the machine group's maximum number of addresses, one-touch or
					// regular, parsed from text; Int32.Parse throws on non-numeric text, and the
					// catch below reports it.
					int count = 0;
					if(_addrList.IsOneTouch){
						count = Int32.Parse(_sInfo.GetMachineGroup(_addrList.MachineId).MaxAddressCountOneTouch);
					}else{
						count = Int32.Parse(_sInfo.GetMachineGroup(_addrList.MachineId).MaxAddressCount);
					}
					// The case labels are the displayed kind names; any other text creates
					// nothing.
					switch(tscKind.SelectedItem.ToString()){
						case "Eメール":
							{
								EMailAddress eMailAddress = new EMailAddress();
								eMailAddress.Dn = "1";
								// Picks the lowest Dn from 1 to count not yet used; for example,
								// with 1, 2 and 4 taken it picks 3, and if all are taken Dn stays
								// "1".
								for(int i = 1; i <= count ; i++){
									if(null==_addrList.GetAddressFromDn(i.ToString())){
										eMailAddress.Dn =  i.ToString();
										break;
									}
								}
								dgvMain[(int)GridColumIndexNameAll.SeqNo,e.RowIndex].Value=eMailAddress.Dn;
								// For a regular list, Subdbid is the list-number text with "宛先表"
								// removed, so "宛先表3" gives "3". In one-touch mode, the number from
								// getDnNumber becomes both Subdbid and Dn, replacing the searched
								// Dn in the object and in the SeqNo cell.
								if(!_addrList.IsOneTouch){
									eMailAddress.Subdbid = dgvMain[(int)GridColumIndexNameAll.AddressListNo,e.RowIndex].Value.ToString().Replace("宛先表","");
								}else{
									eMailAddress.Subdbid = getDnNumber(dgvMain[(int)GridColumIndexNameAll.AddressListNo,e.RowIndex].Value.ToString());
									eMailAddress.Dn = eMailAddress.Subdbid;
									dgvMain[(int)GridColumIndexNameAll.SeqNo,e.RowIndex].Value = eMailAddress.Dn;
								}
								if(dgvMain[5+offset,e.RowIndex].Value!=null){
									eMailAddress.MailAddress = dgvMain[5+offset,e.RowIndex].Value.ToString();
								}
								// The access code is taken only for regular lists with access
								// codes enabled and a value in the cell.
								if(!_addrList.IsOneTouch&&_addrList.AccesscodeEnable&&dgvMain[6+offset,e.RowIndex].Value!=null){
									eMailAddress.Accesscode = dgvMain[6+offset,e.RowIndex].Value.ToString();
								}
								// The Set* helper runs before AddAdress; new objects get 0 as the
								// last argument, while existing rows get 1 further down.
								SetEmail(e.RowIndex,e.ColumnIndex,eMailAddress,0);
								_addrList.AddAdress(eMailAddress);
							}
							break;
						case "Iファクス":
							{
								IFaxAddress iFaxAddress = new IFaxAddress();
								iFaxAddress.Dn = "1";
								for(int i = 1; i <= count ; i++){
									if(null==_addrList.GetAddressFromDn(i.ToString())){
										iFaxAddress.Dn =  i.ToString();
										break;
									}
								}
								dgvMain[(int)GridColumIndexNameAll.SeqNo,e.RowIndex].Value=iFaxAddress.Dn;
								if(!_addrList.IsOneTouch){
									iFaxAddress.Subdbid = dgvMain[(int)GridColumIndexNameAll.AddressListNo,e.RowIndex].Value.ToString().Replace("宛先表","");
								}else{
									iFaxAddress.Subdbid = getDnNumber(dgvMain[(int)GridColumIndexNameAll.AddressListNo,e.RowIndex].Value.ToString());
									iFaxAddress.Dn = iFaxAddress.Subdbid;
									dgvMain[(int)GridColumIndexNameAll.SeqNo,e.RowIndex].Value = iFaxAddress.Dn;
								}
								if(dgvMain[5+offset,e.RowIndex].Value!=null){
									iFaxAddress.MailAddress = dgvMain[5+offset,e.RowIndex].Value.ToString();
								}
								if(!_addrList.IsOneTouch&&_addrList.AccesscodeEnable&&dgvMain[6+offset,e.RowIndex].Value!=null){
									iFaxAddress.Accesscode = dgvMain[6+offset,e.RowIndex].Value.ToString();
								}
								SetIFax(e.RowIndex,e.ColumnIndex,iFaxAddress,0);
								_addrList.AddAdress(iFaxAddress);
							}
							break;
						case "ファクス":
							{
								FaxAddress faxAddress = new FaxAddress();
								faxAddress.Dn = "1";
								for(int i = 1; i <= count ; i++){
									if(null==_addrList.GetAddressFromDn(i.ToString())){
										faxAddress.Dn =  i.ToString();
										break;
									}
								}
								dgvMain[(int)GridColumIndexNameAll.SeqNo,e.RowIndex].Value=faxAddress.Dn;
								if(!_addrList.IsOneTouch){
									faxAddress.Subdbid = dgvMain[(int)GridColumIndexNameAll.AddressListNo,e.RowIndex].Value.ToString().Replace("宛先表","");
								}else{
									faxAddress.Subdbid = getDnNumber(dgvMain[(int)GridColumIndexNameAll.AddressListNo,e.RowIndex].Value.ToString());
									faxAddress.Dn = faxAddress.Subdbid;
									dgvMain[(int)GridColumIndexNameAll.SeqNo,e.RowIndex].Value = faxAddress.Dn;
								}
								if(dgvMain[5+offset,e.RowIndex].Value!=null){
									faxAddress.Dialdata = dgvMain[5+offset,e.RowIndex].Value.ToString();
								}
								// The speed text loses its "bps" suffix. This cell and the mode
								// cell in column 7 are read without a null check, so a null value
								// throws and is reported by the catch.
								faxAddress.Txstartspeed = dgvMain[6+offset,e.RowIndex].Value.ToString().Replace("bps","");
								string commode = "";
								// Maps the displayed send mode to its stored keyword; an unlisted
								// text leaves Commode empty.
								switch (dgvMain[7+offset,e.RowIndex].Value.ToString())
								{
									case "国内送信":
										commode = "domestic";
										break;
									case "国際送信1":
										commode = "international1";
										break;
									case "国際送信2":
										commode = "international2";
										break;
									case "国際送信3":
										commode = "international3";
										break;
								}
								faxAddress.Commode = commode;
								if(!_addrList.IsOneTouch&&_addrList.AccesscodeEnable&&dgvMain[8+offset,e.RowIndex].Value!=null){
									faxAddress.Accesscode = dgvMain[8+offset,e.RowIndex].Value.ToString();
								}		
								SetFax(e.RowIndex,e.ColumnIndex,faxAddress,0);
								_addrList.AddAdress(faxAddress);
							}
							break;
						case "IPファクス":
							{
								IPFaxAddress ipFaxAddress = new IPFaxAddress();
								ipFaxAddress.Dn = "1";
								for(int i = 1; i <= count ; i++){
									if(null==_addrList.GetAddressFromDn(i.ToString())){
										ipFaxAddress.Dn =  i.ToString();
										break;
									}
								}
								dgvMain[(int)GridColumIndexNameAll.SeqNo,e.RowIndex].Value=ipFaxAddress.Dn;
								if(!_addrList.IsOneTouch){
									ipFaxAddress.Subdbid = dgvMain[(int)GridColumIndexNameAll.AddressListNo,e.RowIndex].Value.ToString().Replace("宛先表","");
								}else{
									ipFaxAddress.Subdbid = getDnNumber(dgvMain[(int)GridColumIndexNameAll.AddressListNo,e.RowIndex].Value.ToString());
									ipFaxAddress.Dn = ipFaxAddress.Subdbid;
									dgvMain[(int)GridColumIndexNameAll.SeqNo,e.RowIndex].Value = ipFaxAddress.Dn;
								}
								// The system setting decides whether column 5 is stored as a URI
								// or as dial data, and Uriflag keeps that choice as lower-case
								// "true" or "false".
								bool uriFlag_ip = CommonUtil.IsTrueSIVal(_sInfo.UriFlag_ip);
								if(dgvMain[5+offset,e.RowIndex].Value!=null){
									if(uriFlag_ip){
										ipFaxAddress.Uri = dgvMain[5+offset,e.RowIndex].Value.ToString();
									}else{
								  		ipFaxAddress.Dialdata = dgvMain[5+offset,e.RowIndex].Value.ToString();
									}
								}
								// Column 6 maps the displayed line type to its keyword, or to an
								// empty string when unlisted.
								string uricommode = "";
								switch (dgvMain[6+offset,e.RowIndex].Value.ToString())
								{
									case "イントラネット":
										uricommode = "ip_lsv";
										break;
									case "NGN":
										uricommode = "ip_ngn";
										break;
									case "NGNマイナンバー":
										uricommode = "ip_ngnmnum";
										break;
									case "VoIPゲートウェイ":
										uricommode = "ip_gw";
										break;
								}
								ipFaxAddress.Uricommode = uricommode;
								ipFaxAddress.Uriflag = uriFlag_ip.ToString().ToLower();

								// IP fax rows take sub-address, password, speed, send mode and
								// access code from columns 8 to 12.
								if(dgvMain[8+offset,e.RowIndex].Value!=null){
									ipFaxAddress.Sub = dgvMain[8+offset,e.RowIndex].Value.ToString();
								}
								if(dgvMain[9+offset,e.RowIndex].Value!=null){
									ipFaxAddress.Pwd = dgvMain[9+offset,e.RowIndex].Value.ToString();
								}
								ipFaxAddress.Txstartspeed = dgvMain[10+offset,e.RowIndex].Value.ToString().Replace("bps","");
								string commode = "";
								switch (dgvMain[11+offset,e.RowIndex].Value.ToString())
								{
									case "国内送信":
										commode = "domestic";
										break;
									case "国際送信1":
										commode = "international1";
										break;
									case "国際送信2":
										commode = "international2";
										break;
									case "国際送信3":
										commode = "international3";
										break;
								}
								ipFaxAddress.Commode = commode;
								if(!_addrList.IsOneTouch&&_addrList.AccesscodeEnable&&dgvMain[12+offset,e.RowIndex].Value!=null){
									ipFaxAddress.Accesscode = dgvMain[12+offset,e.RowIndex].Value.ToString();
								}
								SetIPFax(e.RowIndex,e.ColumnIndex,ipFaxAddress,0);
								_addrList.AddAdress(ipFaxAddress);
							}
							break;
						case "ファイル":
							{
								FileAddress fileAddress = new FileAddress();
								fileAddress.Dn = "1";
								for(int i = 1; i <= count ; i++){
									if(null==_addrList.GetAddressFromDn(i.ToString())){
										fileAddress.Dn = i.ToString();
										break;
									}
								}
								dgvMain[(int)GridColumIndexNameAll.SeqNo,e.RowIndex].Value=fileAddress.Dn;
								if(!_addrList.IsOneTouch){
									fileAddress.Subdbid = dgvMain[(int)GridColumIndexNameAll.AddressListNo,e.RowIndex].Value.ToString().Replace("宛先表","");
								}else{
									fileAddress.Subdbid = getDnNumber(dgvMain[(int)GridColumIndexNameAll.AddressListNo,e.RowIndex].Value.ToString());
									fileAddress.Dn = fileAddress.Subdbid;
									dgvMain[(int)GridColumIndexNameAll.SeqNo,e.RowIndex].Value = fileAddress.Dn;
								}
								// Column 7 holds the protocol name, which is mapped to its stored
								// keyword or left empty when unlisted.
								string protocol = "";
								switch (dgvMain[7+offset,e.RowIndex].Value.ToString())
								{
									case "Windows(SMB)":
										protocol = "smb";
										break;
									case "FTP":
										protocol = "ftp";
										break;
									case "NetWare(IPX)":
										protocol = "ipx";
										break;
									case "WebDAV":
										protocol = "addonprotocol0225";
										break;
								}
								fileAddress.Protocol = protocol;
								if(dgvMain[5+offset,e.RowIndex].Value!=null){
									fileAddress.Url = dgvMain[5+offset,e.RowIndex].Value.ToString();
								}
								if(dgvMain[6+offset,e.RowIndex].Value!=null){
									fileAddress.Path = dgvMain[6+offset,e.RowIndex].Value.ToString();
								}
								if(dgvMain[8+offset,e.RowIndex].Value!=null){
									fileAddress.Username = dgvMain[8+offset,e.RowIndex].Value.ToString();
								}
								if(dgvMain[9+offset,e.RowIndex].Value!=null){
									fileAddress.Pwd = dgvMain[9+offset,e.RowIndex].Value.ToString();
								}
								// Pwdinputflag is stored through bool.ToString(), which gives
								// "True" or "False" with a capital letter.
								bool pwdInputFlag = CommonUtil.IsTrueSIVal(_sInfo.PwdInputFlag);
								fileAddress.Pwdinputflag=pwdInputFlag.ToString();
								if(!_addrList.IsOneTouch&&_addrList.AccesscodeEnable&&dgvMain[10+offset,e.RowIndex].Value!=null){
										fileAddress.Accesscode = dgvMain[10+offset,e.RowIndex].Value.ToString();
								}
								// File rows pass 1 as the last Set* argument even for a new
								// address.
								SetFile(e.RowIndex,e.ColumnIndex,fileAddress,1);
								_addrList.AddAdress(fileAddress);
							}
							break;
						case "グループ":
							{
								GroupAddress groupAddress = new GroupAddress();
								groupAddress.Dn = "1";
								for(int i = 1; i <= count ; i++){
									if(null==_addrList.GetAddressFromDn(i.ToString())){
										groupAddress.Dn = i.ToString();
										break;
									}
								}
								dgvMain[(int)GridColumIndexNameAll.SeqNo,e.RowIndex].Value=groupAddress.Dn;
								if(!_addrList.IsOneTouch){
									groupAddress.Subdbid = dgvMain[(int)GridColumIndexNameAll.AddressListNo,e.RowIndex].Value.ToString().Replace("宛先表","");
								}else{
									groupAddress.Subdbid = getDnNumber(dgvMain[(int)GridColumIndexNameAll.AddressListNo,e.RowIndex].Value.ToString());
									groupAddress.Dn = groupAddress.Subdbid;
									dgvMain[(int)GridColumIndexNameAll.SeqNo,e.RowIndex].Value = groupAddress.Dn;
								}
								SetGroup(e.RowIndex,e.ColumnIndex,groupAddress);
								_addrList.AddAdress(groupAddress);
							}
							break;
					}
				}else{
					// Existing rows are matched to their object by SeqNo; with no match the
					// handler ends and skips the limit updates below.
					Address addr = _addrList.GetAddressFromDn(dgvMain[(int)GridColumIndexNameAll.SeqNo,e.RowIndex].Value.ToString());
					if(null==addr){					
						return;
					}else if(addr.GetType().Equals(typeof(EMailAddress))){
						EMailAddress eMailAddress = (EMailAddress)_addrList.GetAddressFromDn(dgvMain[(int)GridColumIndexNameAll.SeqNo,e.RowIndex].Value.ToString());
						SetEmail(e.RowIndex,e.ColumnIndex,eMailAddress,1);
					}else if(addr.GetType().Equals(typeof(IFaxAddress))){
						IFaxAddress iFaxAddress = (IFaxAddress)_addrList.GetAddressFromDn(dgvMain[(int)GridColumIndexNameAll.SeqNo,e.RowIndex].Value.ToString());
						SetIFax(e.RowIndex,e.ColumnIndex,iFaxAddress,1);
					}else if(addr.GetType().Equals(typeof(FaxAddress))){
						FaxAddress faxAddress = (FaxAddress)_addrList.GetAddressFromDn(dgvMain[(int)GridColumIndexNameAll.SeqNo,e.RowIndex].Value.ToString());
						SetFax(e.RowIndex,e.ColumnIndex,faxAddress,1);
					}else if(addr.GetType().Equals(typeof(IPFaxAddress))){
						IPFaxAddress iPFaxAddress = (IPFaxAddress)_addrList.GetAddressFromDn(dgvMain[(int)GridColumIndexNameAll.SeqNo,e.RowIndex].Value.ToString());
						SetIPFax(e.RowIndex,e.ColumnIndex,iPFaxAddress,1);
					}else if(addr.GetType().Equals(typeof(FileAddress))){
						FileAddress fileAddress = (FileAddress)_addrList.GetAddressFromDn(dgvMain[(int)GridColumIndexNameAll.SeqNo,e.RowIndex].Value.ToString());
						SetFile(e.RowIndex,e.ColumnIndex,fileAddress,1);
					}else if(addr.GetType().Equals(typeof(GroupAddress))){
						GroupAddress groupAddress = (GroupAddress)_addrList.GetAddressFromDn(dgvMain[(int)GridColumIndexNameAll.SeqNo,e.RowIndex].Value.ToString());
						SetGroup(e.RowIndex,e.ColumnIndex,groupAddress);
					}
				}

				// Changing the protocol in column 7 of a file row resets the length limit and
				// read-only state of the URL, path, user name and password cells from the machine
				// group's per-protocol settings.
				if(dgvMain[(int)GridColumIndexNameAll.Type,e.RowIndex].Value.ToString().Equals(KIND_FILE)){
					if(e.ColumnIndex.Equals(7+offset)){
						MachineGroupInfo machineGroupInfo = _sInfo.GetMachineGroup(_addrList.MachineId);
						Int32 protocolIndex = 0;
						// The index order here is FTP 0, SMB 1, IPX 2, WebDAV 3, unlike the case
						// order above; an unlisted protocol keeps index 0.
						switch (((DataGridViewEx)sender)[7+offset,e.RowIndex].Value.ToString()){
							case "FTP":
								protocolIndex = 0;
								break;
							case "Windows(SMB)":
								protocolIndex = 1;
								break;
							case "NetWare(IPX)":
								protocolIndex = 2;
								break;
							case "WebDAV":
								protocolIndex = 3;
								break;						
						}
						DataGridViewTextBoxCell cell = (DataGridViewTextBoxCell)((DataGridViewEx)sender)[5+offset,e.RowIndex];
						cell.MaxInputLength = machineGroupInfo.UrlFile[protocolIndex].MaxLength;
						// An Enable value of 0 locks the cell; any other value unlocks it. The
						// same rule holds for the next three cells.
						if(machineGroupInfo.UrlFile[protocolIndex].Enable.Equals(0)){
							cell.ReadOnly = true;
						}else{
							cell.ReadOnly = false;
						}
						cell = (DataGridViewTextBoxCell)((DataGridViewEx)sender)[6+offset,e.RowIndex];
						cell.MaxInputLength = machineGroupInfo.PathFile[protocolIndex].MaxLength;
						if(machineGroupInfo.PathFile[protocolIndex].Enable.Equals(0)){
							cell.ReadOnly = true;
						}else{
							cell.ReadOnly = false;
						}
						cell = (DataGridViewTextBoxCell)((DataGridViewEx)sender)[8+offset,e.RowIndex];
						cell.MaxInputLength = machineGroupInfo.UsernameFile[protocolIndex].MaxLength;
						if(machineGroupInfo.UsernameFile[protocolIndex].Enable.Equals(0)){
							cell.ReadOnly = true;
						}else{
							cell.ReadOnly = false;
						}
						cell = (DataGridViewTextBoxCell)((DataGridViewEx)sender)[9+offset,e.RowIndex];
						cell.MaxInputLength = machineGroupInfo.PwdFile[protocolIndex].MaxLength;
						if(machineGroupInfo.PwdFile[protocolIndex].Enable.Equals(0)){
							cell.ReadOnly = true;
						}else{
							cell.ReadOnly = false;
						}
					}
				}
				// Setting column 7 of an IP fax row to "URI" applies the URI limits to column 5;
				// any other value applies the dial-data limits.
				if(dgvMain[(int)GridColumIndexNameAll.Type,e.RowIndex].Value.ToString().Equals(KIND_IPFAX)){
					if(e.ColumnIndex.Equals(7+offset)){
						MachineGroupInfo machineGroupInfo = _sInfo.GetMachineGroup(_addrList.MachineId);
						bool uriFlag_ip = ((DataGridViewEx)sender)[7+offset,e.RowIndex].Value.ToString().Equals("URI");
						DataGridViewTextBoxCell cell = (DataGridViewTextBoxCell)((DataGridViewEx)sender)[5+offset,e.RowIndex];
						cell.MaxInputLength = uriFlag_ip==true?machineGroupInfo.Uri_ip.MaxLength:machineGroupInfo.Dialdata_ip.MaxLength;
						if(uriFlag_ip==true){
							if(machineGroupInfo.Uri_ip.Enable.Equals(0)){
								cell.ReadOnly = true;
							}else{
								cell.ReadOnly = false;
							}
						}else{
							if(machineGroupInfo.Dialdata_ip.Enable.Equals(0)){
								cell.ReadOnly = true;
							}else{
								cell.ReadOnly = false;
							}
						}
					}
				}

			}catch(Exception ex){
				// An exception skips every step after the failing one; the exit trace is still
				// written in finally.
				DebugLog.ExceptionWriteLog(ex
				                           , this.GetType().FullName
				                           , System.Reflection.MethodBase.GetCurrentMethod().Name);
				
				Message.ShowMessageDlg("9999");
				
			}finally{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out
				                       , this.GetType().FullName
				                       , System.Reflection.MethodBase.GetCurrentMethod().Name);
			}
		}        

        /// <summary>
        /// 元に戻すセルのポイントを変更
        /// </summary>
        public void changePUndo(int x, int y)
        {
        	try{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In
				                       , this.GetType().FullName
				                       , System.Reflection.MethodBase.GetCurrentMethod().Name);
        		
        		// Moves only the first recorded undo cell to column x and row y; without an undo
        		// record nothing happens.
        		if(m_pUndo != null){
        			m_pUndo[0].X = x;
        			m_pUndo[0].Y = y;
        		}
       
			}catch(Exception ex){
				DebugLog.ExceptionWriteLog(ex
				                           , this.GetType().FullName
				                           , System.Reflection.MethodBase.GetCurrentMethod().Name);
				
				Message.ShowMessageDlg("9999");
				
			}finally{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out
				                       , this.GetType().FullName
				                       , System.Reflection.MethodBase.GetCurrentMethod().Name);
			}
        }

        private void MainForm_Activated(object sender, System.EventArgs e)
        {
        	try{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In
				                       , this.GetType().FullName
				                       , System.Reflection.MethodBase.GetCurrentMethod().Name);
        		
        		// While the form is active, selected cells use the HighlightText color as
        		// background and ControlText as text; dgvMain's Deactivate handler sets the
        		// standard Highlight and HighlightText pair again.
        		dgvMain.DefaultCellStyle.SelectionBackColor = SystemColors.HighlightText;
        		dgvMain.DefaultCellStyle.SelectionForeColor = SystemColors.ControlText;
       
			}catch(Exception ex){
				DebugLog.ExceptionWriteLog(ex
				                           , this.GetType().FullName
				                           , System.Reflection.MethodBase.GetCurrentMethod().Name);
				
				Message.ShowMessageDlg("9999");
				
			}finally{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out
				                       , this.GetType().FullName
				                       , System.Reflection.MethodBase.GetCurrentMethod().Name);
			}
        }

        private void MainForm_Deactivate(object sender, System.EventArgs e)
        {
        	try{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In
				                       , this.GetType().FullName
				                       , System.Reflection.MethodBase.GetCurrentMethod().Name);
        		
        		// These colors stay in place until MainForm_Activated swaps them back.
        		dgvMain.DefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
        		dgvMain.DefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
       
			}catch(Exception ex){
				DebugLog.ExceptionWriteLog(ex
				                           , this.GetType().FullName
				                           , System.Reflection.MethodBase.GetCurrentMethod().Name);
				
				Message.ShowMessageDlg("9999");
				
			}finally{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out
				                       , this.GetType().FullName
				                       , System.Reflection.MethodBase.GetCurrentMethod().Name);
			}
        }

        /// <summary>
        /// 元に戻すセルのポイントをクリアー
        /// </summary>
        public void clearPUndo()
        {
        	try{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In
				                       , this.GetType().FullName
				                       , System.Reflection.MethodBase.GetCurrentMethod().Name);
        		
        		// Sets the selection value, the undo value and the undo cells to null and disables
        		// both undo commands, so undo stays off until a later edit records cells again.
        		if(m_selectVal!=null){
             		m_selectVal = null;
             	}
	          	if(m_undoVal!=null){
	             	m_undoVal	= null;
	             }
	          	if(m_pUndo != null){
	             	m_pUndo	= null;
	             }
	            mnuItemBack.Enabled = false;
	            tsUndo.Enabled = false;
       
			}catch(Exception ex){
				DebugLog.ExceptionWriteLog(ex
				                           , this.GetType().FullName
				                           , System.Reflection.MethodBase.GetCurrentMethod().Name);
				
				Message.ShowMessageDlg("9999");
				
			}finally{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out
				                       , this.GetType().FullName
				                       , System.Reflection.MethodBase.GetCurrentMethod().Name);
			}
        }

        /// <summary>
        /// セルの編集開始時のイベントを処理します
        /// </summary>
        private void dgvMain_CellBeginEdit(object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs e)
        {
        	try{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In
				                       , this.GetType().FullName
				                       , System.Reflection.MethodBase.GetCurrentMethod().Name);
        		    
        		// The current cut, copy and paste shortcuts are saved and then removed, so those
        		// keys are not taken by the menu items while the cell editor is open;
        		// dgvMain_CellEndEdit puts the saved keys back.
        		m_CutKey = mnuItemCut.ShortcutKeys;
       			m_CopyKey = mnuItemCopy.ShortcutKeys;
        		m_PasteKey = mnuItemPaste.ShortcutKeys;

        		mnuItemCut.ShortcutKeys = Keys.None;
        		mnuItemCopy.ShortcutKeys = Keys.None;
        		mnuItemPaste.ShortcutKeys = Keys.None;
        		
        		// Undo stays disabled for the whole edit.
        		mnuItemBack.Enabled = false;
            	tsUndo.Enabled = false;
       
			}catch(Exception ex){
				DebugLog.ExceptionWriteLog(ex
				                           , this.GetType().FullName
				                           , System.Reflection.MethodBase.GetCurrentMethod().Name);
				
				Message.ShowMessageDlg("9999");
				
			}finally{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out
				                       , this.GetType().FullName
				                       , System.Reflection.MethodBase.GetCurrentMethod().Name);
			}
        }

        /// <summary>
        /// セルの編集終了時のイベントを処理します。
        /// </summary>
        private void dgvMain_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
        	try{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In
				                       , this.GetType().FullName
				                       , System.Reflection.MethodBase.GetCurrentMethod().Name);
        		    
        		// Restores the keys saved by dgvMain_CellBeginEdit; without a preceding
        		// begin-edit, it assigns whatever these fields last held.
        		mnuItemCut.ShortcutKeys = m_CutKey;
       			mnuItemCopy.ShortcutKeys = m_CopyKey;
        		mnuItemPaste.ShortcutKeys = m_PasteKey;
        		
        		// Undo is enabled again only when an undo record exists.
        		if(m_pUndo != null){
        			mnuItemBack.Enabled = true;
            		tsUndo.Enabled = true;
        		}
       
			}catch(Exception ex){
				DebugLog.ExceptionWriteLog(ex
				                           , this.GetType().FullName
				                           , System.Reflection.MethodBase.GetCurrentMethod().Name);
				
				Message.ShowMessageDlg("9999");
				
			}finally{
				DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out
				                       , this.GetType().FullName
				                       , System.Reflection.MethodBase.GetCurrentMethod().Name);
			}
        }
	}
}
