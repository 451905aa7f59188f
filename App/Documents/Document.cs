/*
 * Stores one document's record in private fields reached through get/set method pairs, with Title
 * as the only auto-property and two collection properties. Setters assign directly, with no
 * validation or change tracking, so nothing updates updatedAt on edits or keeps fields consistent
 * with each other. Each pair is independent, and no call order is required.
 */
using System;
using System.Collections.Generic;
using Accounts;

namespace App.Documents
{
    public class Document
    {
        private Guid identifier;
        private string code;
        private Contact owner;
        private string summary;
        /// <summary>
        /// Nullable, so null means no revision has been set; a new instance keeps null until
        /// SetRevision is called.
        /// </summary>
        private int? revision;
        private long size;
        /// <summary>
        /// Layout defaults come from fixed initializers: a new document starts with paddingTop 8,
        /// indent 3, lineHeight 14 and fontSize 14. The setters accept any int, including zero or
        /// negatives.
        /// </summary>
        private int paddingTop = 8;
        private int indent = 3;
        private int lineHeight = 14;
        private int fontSize = 14;
        private bool isEnabled;
        /// <summary>
        /// isVisible starts true, while isEnabled starts false, the bool default.
        /// </summary>
        private bool isVisible = true;
        private Classification category;
        private int order;
        private int depth;
        private int priority;
        /// <summary>
        /// Null means no parent has been set; nothing here checks that a non-null value refers to
        /// an existing document or differs from identifier.
        /// </summary>
        private Guid? parentId;
        private string label;
        private FormatKind format;
        private string notes;
        private int? maxLength;
        /// <summary>
        /// Until they are set, createdAt and updatedAt hold default(DateTime), which is
        /// DateTime.MinValue, because they are not nullable; deletedAt starts as null instead.
        /// </summary>
        private DateTime createdAt;
        private DateTime updatedAt;
        private DateTime? deletedAt;

        public Guid GetIdentifier() => identifier;
        public void SetIdentifier(Guid value) => identifier = value;

        public string Title { get; set; }

        public string GetCode() => code;
        public void SetCode(string value) => code = value;

        public Contact GetOwner() => owner;
        public void SetOwner(Contact value) => owner = value;

        public string GetSummary() => summary;
        public void SetSummary(string value) => summary = value;

        public int? GetRevision() => revision;
        public void SetRevision(int? value) => revision = value;

        public long GetSize() => size;
        public void SetSize(long value) => size = value;

        public int GetPaddingTop() => paddingTop;
        public void SetPaddingTop(int value) => paddingTop = value;

        public int GetIndent() => indent;
        public void SetIndent(int value) => indent = value;

        public int GetLineHeight() => lineHeight;
        public void SetLineHeight(int value) => lineHeight = value;

        public int GetFontSize() => fontSize;
        public void SetFontSize(int value) => fontSize = value;

        public bool GetIsEnabled() => isEnabled;
        public void SetIsEnabled(bool value) => isEnabled = value;

        public bool GetIsVisible() => isVisible;
        public void SetIsVisible(bool value) => isVisible = value;

        public Classification GetCategory() => category;
        public void SetCategory(Classification value) => category = value;

        public int GetOrder() => order;
        public void SetOrder(int value) => order = value;

        public int GetDepth() => depth;
        public void SetDepth(int value) => depth = value;

        public int GetPriority() => priority;
        public void SetPriority(int value) => priority = value;

        public Guid? GetParentId() => parentId;
        public void SetParentId(Guid? value) => parentId = value;

        public string GetLabel() => label;
        public void SetLabel(string value) => label = value;

        public FormatKind GetFormat() => format;
        public void SetFormat(FormatKind value) => format = value;

        public string GetNotes() => notes;
        public void SetNotes(string value) => notes = value;

        public int? GetMaxLength() => maxLength;
        public void SetMaxLength(int? value) => maxLength = value;

        public DateTime GetCreatedAt() => createdAt;
        public void SetCreatedAt(DateTime value) => createdAt = value;

        public DateTime GetUpdatedAt() => updatedAt;
        public void SetUpdatedAt(DateTime value) => updatedAt = value;

        public DateTime? GetDeletedAt() => deletedAt;
        public void SetDeletedAt(DateTime? value) => deletedAt = value;

        /// <summary>
        /// Both collections start as empty List instances, so callers can add items without a null
        /// check. Because the properties are virtual and have public setters, a subclass or caller
        /// can replace them, including with null.
        /// </summary>
        public virtual ICollection<Account> Sections { get; set; } = new List<Account>();
        public virtual ICollection<Quote> Attachments { get; set; } = new List<Quote>();
    }
}
