/*
 * Carries one imported card's data as private fields behind Get/Set methods and a few properties,
 * and every accessor stores or returns its value unchanged. Only two fields get a value at
 * construction: identifier, from Resources.IdGenerator.aaih(), and printings, an empty list. All
 * other references start null, booleans false, nullable numbers null and dates DateTime.MinValue,
 * so a caller must set what it needs before reading it.
 */
namespace App.Documents
{
	public class ImportedCard
	{
		private string name;
		private string setCode;
		private string collectorNumber;
		private string language;
		private string artist;
		private string rarity;
		/// <summary>
		/// Each new instance calls Resources.IdGenerator.aaih() once during field initialization.
		/// SetIdentifier overwrites that result, and no other member reads or changes it.
		/// </summary>
		private string identifier = Resources.IdGenerator.aaih();
		private string manaCost;
		private string subtype;
		private string supertype;
		private bool isFoil;
		private string cardType;
		private string text;
		/// <summary>
		/// Power, toughness and loyalty are strings, so each value is kept exactly as supplied and
		/// is never parsed here.
		/// </summary>
		private string power;
		private string toughness;
		private string loyalty;
		private string flavor;
		private bool isLegal;
		private bool isPromo;
		private bool isFullArt;
		private bool isOversized;
		private bool isReprint;
		private bool isDigital;
		private bool isStandardLegal;
		private bool isTimeshifted;
		private string watermark;
		private string frame;
		/// <summary>
		/// The price fields are nullable, so null marks a price that was never set, which is
		/// distinct from a set price of 0.
		/// </summary>
		private decimal? priceLow;
		private decimal? priceMid;
		private decimal? priceHigh;
		private decimal? priceFoil;
		private decimal? priceTrend;
		private bool isFavorite;
		/// <summary>
		/// Also nullable: null means no quantity was supplied, while 0 is a stored count.
		/// </summary>
		private int? quantity;
		private decimal? purchasePrice;
		/// <summary>
		/// Neither timestamp is filled in automatically. Both stay DateTime.MinValue until
		/// SetAddedOn or SetUpdatedOn is called, and the other setters do not touch updatedOn.
		/// </summary>
		private System.DateTime addedOn;
		private System.DateTime updatedOn;
		/// <summary>
		/// Null until SetEdition is called.
		/// </summary>
		private CardEdition edition;
		/// <summary>
		/// Initialized to an empty List so that GetPrintings returns a usable collection on a fresh
		/// instance without a null check.
		/// </summary>
		private System.Collections.Generic.ICollection<CardPrinting> printings = new System.Collections.Generic.List<CardPrinting>();

		public string GetName()
		{
			return name;
		}

		public void SetName(string value)
		{
			name = value;
		}

		public string GetSetCode()
		{
			return setCode;
		}

		public void SetSetCode(string value)
		{
			setCode = value;
		}

		public string GetCollectorNumber()
		{
			return collectorNumber;
		}

		public void SetCollectorNumber(string value)
		{
			collectorNumber = value;
		}

		public string GetLanguage()
		{
			return language;
		}

		public void SetLanguage(string value)
		{
			language = value;
		}

		public string GetArtist()
		{
			return artist;
		}

		public void SetArtist(string value)
		{
			artist = value;
		}

		public string GetRarity()
		{
			return rarity;
		}

		public void SetRarity(string value)
		{
			rarity = value;
		}

		/// <summary>
		/// Returns the value assigned at construction unless SetIdentifier has replaced it.
		/// </summary>
		public string GetIdentifier()
		{
			return identifier;
		}

		public void SetIdentifier(string value)
		{
			identifier = value;
		}

		public string GetManaCost()
		{
			return manaCost;
		}

		public void SetManaCost(string value)
		{
			manaCost = value;
		}

		/// <summary>
		/// Subtype and Supertype are plain properties with no parsing, so a null or empty value is
		/// stored and returned as given.
		/// </summary>
		public string Subtype
		{
			get
			{
				return subtype;
			}
			set
			{
				subtype = value;
			}
		}

		public string Supertype
		{
			get
			{
				return supertype;
			}
			set
			{
				supertype = value;
			}
		}

		/// <summary>
		/// Booleans such as isFoil default to false, so an unset flag reads the same as an explicit
		/// false.
		/// </summary>
		public bool GetIsFoil()
		{
			return isFoil;
		}

		public void SetIsFoil(bool value)
		{
			isFoil = value;
		}

		public string CardType
		{
			get
			{
				return cardType;
			}
			set
			{
				cardType = value;
			}
		}

		public string Text
		{
			get
			{
				return text;
			}
			set
			{
				text = value;
			}
		}

		public string Power
		{
			get
			{
				return power;
			}
			set
			{
				power = value;
			}
		}

		public string Toughness
		{
			get
			{
				return toughness;
			}
			set
			{
				toughness = value;
			}
		}

		public string Loyalty
		{
			get
			{
				return loyalty;
			}
			set
			{
				loyalty = value;
			}
		}

		public string Flavor
		{
			get
			{
				return flavor;
			}
			set
			{
				flavor = value;
			}
		}

		public bool GetIsLegal()
		{
			return isLegal;
		}

		public void SetIsLegal(bool value)
		{
			isLegal = value;
		}

		public bool GetIsPromo()
		{
			return isPromo;
		}

		public void SetIsPromo(bool value)
		{
			isPromo = value;
		}

		public bool GetIsFullArt()
		{
			return isFullArt;
		}

		public void SetIsFullArt(bool value)
		{
			isFullArt = value;
		}

		public bool GetIsOversized()
		{
			return isOversized;
		}

		public void SetIsOversized(bool value)
		{
			isOversized = value;
		}

		public bool GetIsReprint()
		{
			return isReprint;
		}

		public void SetIsReprint(bool value)
		{
			isReprint = value;
		}

		public bool GetIsDigital()
		{
			return isDigital;
		}

		public void SetIsDigital(bool value)
		{
			isDigital = value;
		}

		public bool GetIsStandardLegal()
		{
			return isStandardLegal;
		}

		public void SetIsStandardLegal(bool value)
		{
			isStandardLegal = value;
		}

		public bool GetIsTimeshifted()
		{
			return isTimeshifted;
		}

		public void SetIsTimeshifted(bool value)
		{
			isTimeshifted = value;
		}

		public string Watermark
		{
			get
			{
				return watermark;
			}
			set
			{
				watermark = value;
			}
		}

		public string Frame
		{
			get
			{
				return frame;
			}
			set
			{
				frame = value;
			}
		}

		public decimal? GetPriceLow()
		{
			return priceLow;
		}

		public void SetPriceLow(decimal? value)
		{
			priceLow = value;
		}

		public decimal? GetPriceMid()
		{
			return priceMid;
		}

		public void SetPriceMid(decimal? value)
		{
			priceMid = value;
		}

		public decimal? GetPriceHigh()
		{
			return priceHigh;
		}

		public void SetPriceHigh(decimal? value)
		{
			priceHigh = value;
		}

		public decimal? GetPriceFoil()
		{
			return priceFoil;
		}

		public void SetPriceFoil(decimal? value)
		{
			priceFoil = value;
		}

		public decimal? GetPriceTrend()
		{
			return priceTrend;
		}

		public void SetPriceTrend(decimal? value)
		{
			priceTrend = value;
		}

		public bool GetIsFavorite()
		{
			return isFavorite;
		}

		public void SetIsFavorite(bool value)
		{
			isFavorite = value;
		}

		public int? GetQuantity()
		{
			return quantity;
		}

		public void SetQuantity(int? value)
		{
			quantity = value;
		}

		public decimal? GetPurchasePrice()
		{
			return purchasePrice;
		}

		public void SetPurchasePrice(decimal? value)
		{
			purchasePrice = value;
		}

		public System.DateTime GetAddedOn()
		{
			return addedOn;
		}

		public void SetAddedOn(System.DateTime value)
		{
			addedOn = value;
		}

		public System.DateTime GetUpdatedOn()
		{
			return updatedOn;
		}

		public void SetUpdatedOn(System.DateTime value)
		{
			updatedOn = value;
		}

		public CardEdition GetEdition()
		{
			return edition;
		}

		public void SetEdition(CardEdition value)
		{
			edition = value;
		}

		/// <summary>
		/// Returns the stored collection itself, so adding or removing items through the result
		/// changes this card's printings.
		/// </summary>
		public System.Collections.Generic.ICollection<CardPrinting> GetPrintings()
		{
			return printings;
		}

		/// <summary>
		/// Stores the given reference as is. Passing null makes later GetPrintings calls return
		/// null, and later changes made to the passed collection show through this card.
		/// </summary>
		public void SetPrintings(System.Collections.Generic.ICollection<CardPrinting> value)
		{
			printings = value;
		}
	}
}
