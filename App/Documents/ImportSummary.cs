/*
 * Records the outcome of one import run as plain fields. Most are exposed through Get/Set method
 * pairs while Source and Target are properties, and every accessor stores or returns the value
 * exactly as given.
 */
using System;

namespace App.Documents
{
	public class ImportSummary
	{
		private int count;
		private string name;
		private string status;
		/// <summary>
		/// Both dates are nullable and stay null until set, so a summary can hold a start time
		/// while endDate is still null.
		/// </summary>
		private DateTime? startDate;
		private string source;
		private string target;
		private DateTime? endDate;

		public int GetCount()
		{
			return count;
		}

		public void SetCount(int value)
		{
			count = value;
		}

		public string GetName()
		{
			return name;
		}

		public void SetName(string value)
		{
			name = value;
		}

		public string GetStatus()
		{
			return status;
		}

		public void SetStatus(string value)
		{
			status = value;
		}

		public DateTime? GetStartDate()
		{
			return startDate;
		}

		public void SetStartDate(DateTime? value)
		{
			startDate = value;
		}

		public string Source
		{
			get
			{
				return source;
			}
			set
			{
				source = value;
			}
		}

		public string Target
		{
			get
			{
				return target;
			}
			set
			{
				target = value;
			}
		}

		public DateTime? GetEndDate()
		{
			return endDate;
		}

		public void SetEndDate(DateTime? value)
		{
			endDate = value;
		}
	}
}
