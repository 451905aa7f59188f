/*
 * Gives a set of sheets value semantics: an id, a dictionary of named double values, a refresh
 * interval kind, an optional set code and three flags. Equality, hashing, printing, cloning and
 * deconstruction all read the same private fields, so a new field must be added to each of them to
 * take part consistently. Instances stay mutable through the setter overloads, and the values
 * dictionary is held by reference, so changes to it are seen by every instance that shares it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;

namespace App.ArticleScoring
{
    public sealed class SheetSetInfo : IEquatable<SheetSetInfo>
    {
        /// <summary>
        /// The constructor sets isEnabled to true, while isLocked and isHidden stay false; kind
        /// defaults to RefreshInterval.Unknown and the set code to null.
        /// </summary>
        public SheetSetInfo(int id, IReadOnlyDictionary<string, double> values, RefreshInterval kind = RefreshInterval.Unknown, string SheetSetCode = null)
        {
            this.id = id;
            this.values = values;
            this.kind = kind;
            setCode = SheetSetCode;
            isEnabled = true;
        }

        /// <summary>
        /// The class is sealed, so this always returns the same type and the matching check in
        /// Equals passes for any non-null other instance.
        /// </summary>
        private Type EqualityContract
        {
            get
            {
                return typeof(SheetSetInfo);
            }
        }

        public int Id()
        {
            return id;
        }

        public void Id(int value)
        {
            id = value;
        }

        public IReadOnlyDictionary<string, double> Values()
        {
            return values;
        }

        public void Values(IReadOnlyDictionary<string, double> value)
        {
            values = value;
        }

        public RefreshInterval Kind()
        {
            return kind;
        }

        public void Kind(RefreshInterval value)
        {
            kind = value;
        }

        /// <summary>
        /// SetCode is init-only, so it can be assigned only during construction or in an object
        /// initializer, which runs after the constructor and replaces the constructor's argument.
        /// </summary>
        public string SetCode
        {
            get
            {
                return setCode;
            }
            init
            {
                setCode = value;
            }
        }

        public bool IsLocked()
        {
            return isLocked;
        }

        public void IsLocked(bool value)
        {
            isLocked = value;
        }

        public bool IsEnabled()
        {
            return isEnabled;
        }

        public void IsEnabled(bool value)
        {
            isEnabled = value;
        }

        public bool IsHidden()
        {
            return isHidden;
        }

        public void IsHidden(bool value)
        {
            isHidden = value;
        }

        /// <summary>
        /// The output is two IdGenerator strings, then the member list, then a space, because
        /// PrintMembers always returns true, then a closing brace.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(Resources.IdGenerator.xvt());
            builder.Append(Resources.IdGenerator.wan());
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }

            builder.Append('}');
            return builder.ToString();
        }

        private bool PrintMembers(StringBuilder builder)
        {
            // Throws InsufficientExecutionStackException when the stack is nearly exhausted rather
            // than overflowing during deep nested printing.
            System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
            builder.Append(Resources.IdGenerator.xvu());
            builder.Append(Id());
            builder.Append(Resources.IdGenerator.xvv());
            // The dictionary is appended through its own ToString, so its entries appear only if
            // that type prints them; a null SetCode appends nothing.
            builder.Append(Values());
            builder.Append(Resources.IdGenerator.xvw());
            builder.Append(Kind());
            builder.Append(Resources.IdGenerator.xvx());
            builder.Append(SetCode);
            builder.Append(Resources.IdGenerator.xvy());
            builder.Append(IsLocked());
            builder.Append(Resources.IdGenerator.xvz());
            builder.Append(IsEnabled());
            builder.Append(Resources.IdGenerator.xwa());
            builder.Append(IsHidden());
            return true;
        }

        public static bool operator !=(SheetSetInfo left, SheetSetInfo right)
        {
            return !(left == right);
        }

        /// <summary>
        /// Two nulls or the same instance give true; a null left operand with a non-null right
        /// gives false; otherwise Equals decides.
        /// </summary>
        public static bool operator ==(SheetSetInfo left, SheetSetInfo right)
        {
            return ((object)left == (object)right) || ((object)left != null && left.Equals(right));
        }

        /// <summary>
        /// Hashes the same fields Equals compares, so equal instances hash alike; arithmetic wraps
        /// in the default unchecked context, and changing any field after use as a hash key changes
        /// the hash.
        /// </summary>
        public override int GetHashCode()
        {
            return ((((((-1521134295 *
                    EqualityComparer<Type>.Default.GetHashCode(EqualityContract) +
                    EqualityComparer<int>.Default.GetHashCode(id)) * -1521134295 +
                    EqualityComparer<IReadOnlyDictionary<string, double>>.Default.GetHashCode(values)) *
                    -1521134295 + EqualityComparer<RefreshInterval>.Default.GetHashCode(kind)) *
                    -1521134295 + EqualityComparer<string>.Default.GetHashCode(setCode)) *
                    -1521134295 + EqualityComparer<bool>.Default.GetHashCode(isLocked)) *
                    -1521134295 + EqualityComparer<bool>.Default.GetHashCode(isEnabled)) *
                    -1521134295 + EqualityComparer<bool>.Default.GetHashCode(isHidden);
        }

        /// <summary>
        /// Any non-SheetSetInfo argument becomes null through the as cast and so compares unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            return Equals(obj as SheetSetInfo);
        }

        public bool Equals(SheetSetInfo other)
        {
            // The dictionaries are compared with the default comparer, so two distinct instances
            // with identical contents are unequal unless their type overrides Equals; the set
            // codes are compared ordinally and case-sensitively.
            return ((object)this == (object)other) || ((object)other != null && EqualityContract == other.EqualityContract && EqualityComparer<int>.Default.Equals(id, other.id) && EqualityComparer<IReadOnlyDictionary<string, double>>.Default.Equals(values, other.values) && EqualityComparer<RefreshInterval>.Default.Equals(kind, other.kind) && EqualityComparer<string>.Default.Equals(setCode, other.setCode) && EqualityComparer<bool>.Default.Equals(isLocked, other.isLocked) && EqualityComparer<bool>.Default.Equals(isEnabled, other.isEnabled) && EqualityComparer<bool>.Default.Equals(isHidden, other.isHidden));
        }

        /// <summary>
        /// Produces a shallow copy: all seven fields are copied, and the clone shares the same
        /// values dictionary.
        /// </summary>
        public SheetSetInfo Clone()
        {
            return new SheetSetInfo(this);
        }

        /// <summary>
        /// Unlike the public constructor, this copies the three flags as they currently stand
        /// instead of resetting isEnabled to true.
        /// </summary>
        private SheetSetInfo(SheetSetInfo original)
        {
            id = original.id;
            values = original.values;
            kind = original.kind;
            setCode = original.setCode;
            isLocked = original.isLocked;
            isEnabled = original.isEnabled;
            isHidden = original.isHidden;
        }

        /// <summary>
        /// Yields only the four constructor inputs; the flags are not included.
        /// </summary>
        public void Deconstruct(out int id, out IReadOnlyDictionary<string, double> values, out RefreshInterval kind, out string SheetSetCode)
        {
            id = Id();
            values = Values();
            kind = Kind();
            SheetSetCode = SetCode;
        }

        private int id;
        private IReadOnlyDictionary<string, double> values;
        private RefreshInterval kind;
        private string setCode;
        private bool isLocked;
        private bool isEnabled;
        private bool isHidden;
    }
}
