/*
 * Holds an announcement's title, optional expiry time, active flag and note, each read and written
 * through plain accessors with no checks. Every new instance starts with its title taken from
 * IdGenerator.zeu().
 */
using Resources;

namespace Api.Clients
{
	public class Announcement
	{
		private string _title = IdGenerator.zeu();

		private global::System.DateTime? _expiresAt;

		private bool _isActive;

		private string _note;

		public string GetTitle()
		{
			return _title;
		}

		public void SetTitle(string value)
		{
			_title = value;
		}

		public global::System.DateTime? GetExpiresAt()
		{
			return _expiresAt;
		}

		public void SetExpiresAt(global::System.DateTime? value)
		{
			_expiresAt = value;
		}

		public bool GetIsActive()
		{
			return _isActive;
		}

		public void SetIsActive(bool value)
		{
			_isActive = value;
		}

		public string Note
		{
			get
			{
				return _note;
			}
			set
			{
				_note = value;
			}
		}
	}
}
