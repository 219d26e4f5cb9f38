/*
 * Models a named sprite animation sequence: an animation type plus an ordered list of frame
 * indexes. Sequences sort by name, and cloning gives each copy its own index list.
 */
using System.Collections.Generic;
using System.Text;

namespace SpriteAnimator.Classes {
    public class SpriteSequence : System.IComparable<SpriteSequence>, System.ICloneable
  {        
    public SpriteSequence(string p_sName)
    {
      Name = p_sName;
        Type = SpriteAnimationType.None;
      FramesIndexes = new List<int>();
    }

    /// <summary>
    /// Builds three newline-terminated lines: the name, the type and the frame count.
    /// </summary>
    public string GenerateRapport()
    {
        StringBuilder s = new StringBuilder();
        s.Append(string.Format("Nom : {0}\n", Name));
        s.Append(string.Format("Type : {0}\n", Type));
        s.Append(string.Format("Total frames : {0}\n", FramesIndexes.Count));
        return s.ToString();
    }

    public override string ToString()
    {
      return Name;
    }

    /// <summary>
    /// Compares names as strings, so a null other or a null Name throws.
    /// </summary>
    public int CompareTo(SpriteSequence other)
    {
      return Name.CompareTo(other.Name);
    }

    // Public properties.
    public List<int> FramesIndexes
    {
       get; private set;
    }

    public string Name
    {
      get; set;
    }

    public SpriteAnimationType Type
    {
      get; set;
    }

        object System.ICloneable.Clone()
        {
            return Clone();
        }

        public virtual SpriteSequence Clone()
        {
            SpriteSequence copy = MemberwiseClone() as SpriteSequence;
            // MemberwiseClone shares the list reference, so a new list is filled here; otherwise
            // editing the clone's frames would change the original's.
            copy.FramesIndexes = new List<int>();
            foreach (int i in FramesIndexes)
                copy.FramesIndexes.Add(i);

            return copy;
        }
    }
}
