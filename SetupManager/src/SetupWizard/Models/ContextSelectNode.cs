/*
 * An enterprise or store entry in the context picker. Two nodes are equal when both Id and Name
 * match, and the hash combines the same two fields. Because of this, LINQ Distinct collapses
 * repeated entries built from different user contexts.
 */
using System;

namespace SetupManager.SetupWizard.Models
{
    public class ContextSelectNode : IEquatable<ContextSelectNode>
    {
        public int Id { get; set; }
        public string Name { get; set; }

        public bool Equals(ContextSelectNode other)
        {
            if (other is null) return false;
            if (ReferenceEquals(this, other)) return true;
            return Id == other.Id && string.Equals(Name, other.Name);
        }

        public override bool Equals(object obj)
        {
            if (obj is null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // The exact type check keeps a subclass instance from comparing equal to a base
            // instance.
            if (obj.GetType() != GetType()) return false;
            return Equals((ContextSelectNode)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                return (Id * 397) ^ (Name != null ? Name.GetHashCode() : 0);
            }
        }

        public override string ToString()
        {
            return $"{Name} - {Id}";
        }
    }
}
