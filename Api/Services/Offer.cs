/*
 * Holds the mutable settings of one offer: identity values fixed at creation, flags, optional
 * bounds, a category, a weight, a note and an alias table. Clone builds a new offer with the same
 * identity and copies each scalar setting through the setters.
 */
using System;
using System.Collections.Generic;
using Abstractions;

namespace Api.Services {
    public sealed class Offer {
        /// <summary>
        /// Required and init-only, so they are set in an object initializer and fixed afterwards;
        /// Clone passes them the same way.
        /// </summary>
        public required int Index { get; init; }
        public required string Title { get; init; }
        public required int Level { get; init; }
        public int GetCount() { return count; }
        public void SetCount(int value) { count = value; }
        public Abstractions.Phase GetPhase() { return phase; }
        public void SetPhase(Abstractions.Phase value) { phase = value; }
        public bool IsHidden() { return hidden; }
        public void SetHidden(bool value) { hidden = value; }
        public bool IsLocked() { return locked; }
        public void SetLocked(bool value) { locked = value; }
        public bool IsPinned() { return pinned; }
        public void SetPinned(bool value) { pinned = value; }
        public bool IsArchived() { return archived; }
        public void SetArchived(bool value) { archived = value; }
        /// <summary>
        /// Null means no value set; none of these setters check minimum against maximum or
        /// lowerBound against upperBound.
        /// </summary>
        public int? GetMinimum() { return minimum; }
        public void SetMinimum(int? value) { minimum = value; }
        public int? GetMaximum() { return maximum; }
        public void SetMaximum(int? value) { maximum = value; }
        public int? GetPreferred() { return preferred; }
        public void SetPreferred(int? value) { preferred = value; }
        /// <summary>
        /// Keys match case-insensitively by ordinal rules, so "Key" and "key" name the same entry:
        /// the indexer overwrites it and Add throws ArgumentException. The field is readonly, so
        /// the dictionary object never changes, but GetAliases hands out that live dictionary for
        /// callers to edit.
        /// </summary>
        private readonly global::System.Collections.Generic.Dictionary<string, int> aliases = new(global::System.StringComparer.OrdinalIgnoreCase);
        public global::System.Collections.Generic.Dictionary<string, int> GetAliases() { return aliases; }
        public AccessFlags GetCategory() { return category; }
        public void SetCategory(AccessFlags value) { category = value; }
        public int GetWeight() { return weight; }
        public void SetWeight(int value) { weight = value; }
        public string Note { get; set; }
        public int? GetLowerBound() { return lowerBound; }
        public void SetLowerBound(int? value) { lowerBound = value; }
        public int? GetUpperBound() { return upperBound; }
        public void SetUpperBound(int? value) { upperBound = value; }
        /// <summary>
        /// Clone does not copy aliases, so the new offer starts with an empty alias dictionary; the
        /// nullable bounds and preferred value are value types and are copied outright.
        /// </summary>
        public Api.Services.Offer Clone() {
            var c = new Api.Services.Offer{Index = Index, Title = Title, Level = Level};
            c.SetCount(GetCount());
            c.SetPhase(GetPhase());
            c.SetHidden(IsHidden());
            c.SetLocked(IsLocked());
            c.SetPinned(IsPinned());
            c.SetArchived(IsArchived());
            c.SetCategory(GetCategory());
            c.SetWeight(GetWeight());
            c.Note = Note;
            c.SetLowerBound(GetLowerBound());
            c.SetUpperBound(GetUpperBound());
            c.SetMinimum(GetMinimum());
            c.SetMaximum(GetMaximum());
            c.SetPreferred(GetPreferred());
            return c;
        }
        private int count;
        private Abstractions.Phase phase;
        private bool hidden;
        private bool locked;
        private bool pinned;
        private bool archived;
        private int? minimum;
        private int? maximum;
        private int? preferred;
        private AccessFlags category;
        private int weight;
        private int? lowerBound;
        private int? upperBound;
    }
}
