/*
 * Holds one format record as private fields behind paired Get/Set methods. Each setter stores its
 * argument unchanged and each getter returns the stored value, with no validation and no checks
 * across fields.
 */
using FenteRen.Core.Entities.Enums;
using System;

namespace App.Documents
{
	public class FormatEntry
	{
		private int formatId;
		private string formatName;
		private MtgFormat format;
		/// <summary>
		/// Both seller fields are typed as Abstractions.CardLegalityStatus, so each holds that
		/// type's default value until its setter is called.
		/// </summary>
		private Abstractions.CardLegalityStatus primarySeller;
		private Abstractions.CardLegalityStatus secondarySeller;
		/// <summary>
		/// Stays at DateTime.MinValue until SetEffectiveDate is called, since no initializer
		/// assigns it.
		/// </summary>
		private DateTime effectiveDate;

		public int GetFormatId()
		{
			return formatId;
		}

		public void SetFormatId(int value)
		{
			formatId = value;
		}

		public string GetFormatName()
		{
			return formatName;
		}

		public void SetFormatName(string value)
		{
			formatName = value;
		}

		public MtgFormat GetFormat()
		{
			return format;
		}

		public void SetFormat(MtgFormat value)
		{
			format = value;
		}

		public Abstractions.CardLegalityStatus GetPrimarySeller()
		{
			return primarySeller;
		}

		public void SetPrimarySeller(Abstractions.CardLegalityStatus value)
		{
			primarySeller = value;
		}

		public Abstractions.CardLegalityStatus GetSecondarySeller()
		{
			return secondarySeller;
		}

		public void SetSecondarySeller(Abstractions.CardLegalityStatus value)
		{
			secondarySeller = value;
		}

		public DateTime GetEffectiveDate()
		{
			return effectiveDate;
		}

		public void SetEffectiveDate(DateTime value)
		{
			effectiveDate = value;
		}
	}
}
