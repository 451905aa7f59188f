/*
 * Describes one card as text fields plus a price and a price band, with value equality over all of
 * them and a Locator parsed lazily from the detail text. Create fills the required DefinitionId
 * and Name through an object initializer, sets the rest through setters and asks
 * Catalog.Export.Valuer.Estimate for the band. ToString, Equals and GetHashCode all read Locator,
 * so any of them can trigger the parse. Clone copies every field, including the cached locator.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Abstractions;

namespace Api.Services {
    /// <summary>
    /// Represents a card definition.
    /// </summary>
    public sealed class Definition : IEquatable<Definition> {
        /// <summary>
        /// Both are required, so any object initializer must set them; being init-only, they cannot
        /// change after construction.
        /// </summary>
        public required string DefinitionId { get; init; }
        public required string Name { get; init; }
        private string Summary { get; set; }
        private string Detail { get; set; }
        private string Group { get; set; }
        private string Code { get; set; }
        private string Label { get; set; }
        private string Slug { get; set; }
        private string Tag { get; set; }
        private double Price { get; set; }
        private Catalog.Export.PriceBand Band { get; set; }
        /// <summary>
        /// Holds the last parsed Locator; null means the next read of Locator parses Detail again.
        /// </summary>
        private Abstractions.Locator CachedLocator { get; set; }
        private global::System.Type EqualityContract => typeof(global::Api.Services.Definition);
        public string GetSummary() { return Summary; }
        public void SetSummary(string value) { Summary = value; }
        public string GetDetail() { return Detail; }
        /// <summary>
        /// Clearing the cache here keeps Locator in step with Detail; the other setters leave it
        /// alone because Locator is parsed from Detail alone.
        /// </summary>
        public void SetDetail(string value) { Detail = value; CachedLocator = null!; }
        public string GetGroup() { return Group; }
        public void SetGroup(string value) { Group = value; }
        public string GetCode() { return Code; }
        public void SetCode(string value) { Code = value; }
        public string GetLabel() { return Label; }
        public void SetLabel(string value) { Label = value; }
        public string GetSlug() { return Slug; }
        public void SetSlug(string value) { Slug = value; }
        public string GetTag() { return Tag; }
        public void SetTag(string value) { Tag = value; }
        public double GetPrice() { return Price; }
        /// <summary>
        /// Changing the price does not recompute the band; the band set by Create stays until
        /// SetPriceBand is called.
        /// </summary>
        public void SetPrice(double value) { Price = value; }
        public Catalog.Export.PriceBand GetPriceBand() { return Band; }
        public void SetPriceBand(Catalog.Export.PriceBand value) { Band = value; }
        /// <summary>
        /// Detail is parsed on the first read of Locator, and the result is kept in CachedLocator.
        /// SetDetail clears that cache, so the next read parses the new detail.
        /// </summary>
        public Abstractions.Locator Locator => CachedLocator ??= Abstractions.Locator.Parse(GetDetail());
        /// <summary>
        /// A null summary makes the ?. chain yield null, and == true turns that into false;
        /// matching ignores case using ordinal rules, so a summary containing "ABC" matches a term
        /// "abc".
        /// </summary>
        public bool HasFirstTerm() => GetSummary()?.Contains(Resources.IdGenerator.FirstTerm(), global::System.StringComparison.OrdinalIgnoreCase) == true;
        public bool HasSecondTerm() => GetSummary()?.Contains(Resources.IdGenerator.SecondTerm(), global::System.StringComparison.OrdinalIgnoreCase) == true;
        /// <summary>
        /// Creates a new card definition.
        /// </summary>
        /// <returns>A new instance of the <see cref="Api.Services.Definition"/> class.</returns>
        public static Api.Services.Definition Create(string definitionId, string name, string summary, string detail, string group, double price, string? slug = null, string? tag = null, string? code = null, string? label = null) {
            // DefinitionId and Name go in the initializer because they are required and init-only;
            // the rest use setters, and SetDetail leaves the cache empty so Locator is parsed on
            // first read.
            var c = new Api.Services.Definition{DefinitionId = definitionId, Name = name};
            c.SetSummary(summary);
            c.SetDetail(detail);
            c.SetGroup(group);
            c.SetPrice(price);
            c.SetSlug(slug);
            c.SetTag(tag);
            c.SetCode(code);
            c.SetLabel(label);
            // The band is estimated from the arguments passed in, not from the fields just set,
            // and only once at creation.
            c.SetPriceBand(Catalog.Export.Valuer.Estimate(name, summary, group, price));
            return c;
        }
        /// <summary>
        /// Returns a string representation of the card definition.
        /// </summary>
        /// <returns>A string that represents the card definition.</returns>
        public override string ToString() {
            var sb = new global::System.Text.StringBuilder();
            sb.Append(Resources.IdGenerator.DefinitionTypeName());
            sb.Append(Resources.IdGenerator.OpenBrace());
            if (PrintMembers(sb))
                sb.Append(' ');
            sb.Append('}');
            return sb.ToString();
        }
        private bool PrintMembers(StringBuilder sb) {
            // Throws InsufficientExecutionStackException when the stack runs low, which stops
            // runaway recursion if a printed value's ToString calls back into printing.
            global::System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
            sb.Append(Resources.IdGenerator.DefinitionIdCaption());
            sb.Append(DefinitionId);
            sb.Append(Resources.IdGenerator.NameCaption());
            sb.Append(Name);
            sb.Append(Resources.IdGenerator.SummaryCaption());
            sb.Append(GetSummary());
            sb.Append(Resources.IdGenerator.DetailCaption());
            sb.Append(GetDetail());
            sb.Append(Resources.IdGenerator.GroupCaption());
            sb.Append(GetGroup());
            sb.Append(Resources.IdGenerator.CodeCaption());
            sb.Append(GetCode());
            sb.Append(Resources.IdGenerator.LabelCaption());
            sb.Append(GetLabel());
            sb.Append(Resources.IdGenerator.SlugCaption());
            sb.Append(GetSlug());
            sb.Append(Resources.IdGenerator.TagCaption());
            sb.Append(GetTag());
            sb.Append(Resources.IdGenerator.PriceCaption());
            // Formats the price with the current culture, so the decimal separator in the output
            // depends on the thread's culture.
            sb.Append(GetPrice().ToString());
            sb.Append(Resources.IdGenerator.PriceBandCaption());
            sb.Append(GetPriceBand());
            sb.Append(Resources.IdGenerator.LocatorCaption());
            // Reading Locator here fills CachedLocator. Equals and GetHashCode compare Locator, which
            // is parsed from Detail, so printing an instance does not change how it compares.
            sb.Append(Locator);
            sb.Append(Resources.IdGenerator.HasFirstTermCaption());
            sb.Append(HasFirstTerm().ToString());
            sb.Append(Resources.IdGenerator.HasSecondTermCaption());
            sb.Append(HasSecondTerm().ToString());
            return true;
        }
        public static bool operator !=(Api.Services.Definition left, Api.Services.Definition right) {
            return !(left == right);
        }
        public static bool operator ==(Api.Services.Definition left, Api.Services.Definition right) {
            // Equal when both are the same object or both null; a null left against a non-null
            // right is unequal, otherwise Equals(Definition) decides.
            return global::System.Object.ReferenceEquals(left, right) || (!global::System.Object.ReferenceEquals(left, null) && left.Equals(right));
        }
        public override int GetHashCode() {
            // Combines the hashes in the same field order as Equals, multiplying the running value
            // by -1521134295 before adding each. Because Locator is read last, hashing an instance
            // with an empty cache parses Detail and fills CachedLocator.
            return (((((((((((global::System.Collections.Generic.EqualityComparer<global::System.Type>.Default.GetHashCode(EqualityContract) * -1521134295 + global::System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(DefinitionId)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(Name)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(Summary)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(Detail)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(Group)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(Code)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(Label)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(Slug)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(Tag)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<double>.Default.GetHashCode(Price)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<Catalog.Export.PriceBand>.Default.GetHashCode(Band)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<Abstractions.Locator>.Default.GetHashCode(Locator);
        }
        public override bool Equals(object? obj) {
            return Equals(obj as Api.Services.Definition);
        }
        public bool Equals(Api.Services.Definition? other) {
            // Strings compare with ordinal, case-sensitive equality, and Price uses double.Equals,
            // under which two NaN prices count as equal. Detail is compared before Locator and the
            // && chain stops at the first mismatch, so two definitions with different details
            // return false without parsing either locator.
            return global::System.Object.ReferenceEquals(this, other) || (!global::System.Object.ReferenceEquals(other, null) && EqualityContract == other.EqualityContract && global::System.Collections.Generic.EqualityComparer<string>.Default.Equals(DefinitionId, other.DefinitionId) && global::System.Collections.Generic.EqualityComparer<string>.Default.Equals(Name, other.Name) && global::System.Collections.Generic.EqualityComparer<string>.Default.Equals(Summary, other.Summary) && global::System.Collections.Generic.EqualityComparer<string>.Default.Equals(Detail, other.Detail) && global::System.Collections.Generic.EqualityComparer<string>.Default.Equals(Group, other.Group) && global::System.Collections.Generic.EqualityComparer<string>.Default.Equals(Code, other.Code) && global::System.Collections.Generic.EqualityComparer<string>.Default.Equals(Label, other.Label) && global::System.Collections.Generic.EqualityComparer<string>.Default.Equals(Slug, other.Slug) && global::System.Collections.Generic.EqualityComparer<string>.Default.Equals(Tag, other.Tag) && global::System.Collections.Generic.EqualityComparer<double>.Default.Equals(Price, other.Price) && global::System.Collections.Generic.EqualityComparer<Catalog.Export.PriceBand>.Default.Equals(Band, other.Band) && global::System.Collections.Generic.EqualityComparer<Abstractions.Locator>.Default.Equals(Locator, other.Locator));
        }
        public Api.Services.Definition Clone() {
            // Uses the private copy constructor, so the clone keeps this instance's cached Locator
            // object and shares it until SetDetail is called on either.
            return new Api.Services.Definition(this);
        }
        /// <summary>
        /// Object initializers such as the one in Create build on this constructor; the required
        /// members still have to be set in the initializer.
        /// </summary>
        public Definition() {
        }
        /// <summary>
        /// SetsRequiredMembers tells the compiler this constructor fills DefinitionId and Name, so
        /// it can be called without an object initializer.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
        private Definition(Api.Services.Definition original) {
            DefinitionId = original.DefinitionId;
            Name = original.Name;
            Summary = original.Summary;
            Detail = original.Detail;
            Group = original.Group;
            Code = original.Code;
            Label = original.Label;
            Slug = original.Slug;
            Tag = original.Tag;
            Price = original.Price;
            Band = original.Band;
            CachedLocator = original.CachedLocator;
        }

    }
}
