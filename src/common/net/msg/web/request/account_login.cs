/*
 * Login request for api/account/login. It is one of the three routes in this set tagged
 * permitted.anybody rather than permitted.user. It carries device, hsp and game fields alongside
 * account_id and password, which are held as plain strings.
 */
using UnityEngine;
using common;
using common.data;
using common.dto.web;
using common.ui.tabmenu;
using common.ui.scroll;

namespace common.net.msg.web.request
{
	[uri("api/account/login")]
	[message(message_type.request)]
	[access(permitted.anybody)]
	[transaction(trans.singular)]
	public class account_login : header
	{
		public string device_id = string.Empty;
		public int hsp_login_type = 0;
		public long member_no = 0;
		public string auth_ticket = string.Empty;

		public int game_no = 0;
		public string game_version = string.Empty;
		public short mcc = 0;
		public string account_id = string.Empty;
		public string password = string.Empty;
		/// <summary>
		/// Defaults to os_type.none until the caller sets the platform.
		/// </summary>
		public os_type m_os_type = os_type.none;

    public account_login() { }
    /// <summary>
    /// Copies every field declared in this class, password included; the inherited device_uid is
    /// not copied and stays empty.
    /// </summary>
    public account_login(account_login value)
    {
      device_id = value.device_id;
      hsp_login_type = value.hsp_login_type;
      member_no = value.member_no;
      auth_ticket = value.auth_ticket;

      game_no = value.game_no;
      game_version = value.game_version;
      mcc = value.mcc;
      account_id = value.account_id;
      password = value.password;
      m_os_type = value.m_os_type;
    }
  }
} // namespace common.net.msg.web.request
