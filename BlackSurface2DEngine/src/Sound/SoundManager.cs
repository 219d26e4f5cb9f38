using System;
using System.Collections.Generic;

namespace Black.Surface2DEngine.Sound
{
    /// <summary>
    /// Owns its sound items: removing an item or disposing the manager also disposes the items.
    /// </summary>
    public sealed class SoundManager : IDisposable
    {

        #region Variable
        /// <summary>
        /// The sound items.
        /// </summary>
        private List<SoundItem> m_oItems;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        public SoundManager()
        {
            this.m_oItems = new List<SoundItem>();
        }
        #endregion

        #region Method : Override

        /// <summary>
        /// Dispose the data.
        /// </summary>
        public void Dispose()
        {
            if (this.m_oItems != null)
            {
                foreach (SoundItem oItem in this.m_oItems)
                {
                    oItem.Dispose();
                }
                this.m_oItems.Clear();
                this.m_oItems = null;
            }
        }

        #endregion
		#region Method : Public

		/// <summary>
		/// Add an item to the list.
		/// </summary>
		/// <param name="p_oItem">Sound item.</param>
		/// <returns>False if the item exist.</returns>
		public bool Add(SoundItem p_oItem)
		{
			// CHECK EXIST.
			if (Exist(p_oItem.Id)) { return false; }
			// ADD.
			m_oItems.Add(p_oItem);
			// RETURN.
			return true;
		}
		/// <summary>
		/// Check an item exist.
		/// </summary>
		/// <param name="p_sId">Id of sound item.</param>
		/// <returns>True for get it attached to the list.</returns>
		public bool Exist(string p_sId)
		{

			foreach (SoundItem oItem in m_oItems)
			{
				// Case-sensitive ordinal match. A null id argument never matches, but an item with
				// a null Id throws here.
				if (oItem.Id.Equals(p_sId)) { return true; }
			}
			return false;
		}
		/// <summary>
		/// Remove an item from the list.
		/// </summary>
		/// <param name="p_sId">Id of sound item.</param>
		public void Remove(string p_sId)
		{
			for (int i = 0; i < m_oItems.Count; ++i)
			{
				if (m_oItems[i].Id.Equals(p_sId))
				{
					// Only the first match is removed, because Add keeps ids unique.
					RemoveAt(i);
					return;
				}
			}
		}
		/// <summary>
		/// Remove an item from the list.
		/// </summary>
		/// <param name="p_nIndex">Index for see the item.</param>
		public void RemoveAt(int p_nIndex)
		{
			// The item is disposed before it is removed, so the caller must not use it afterwards.
			this.m_oItems[p_nIndex].Dispose();
			this.m_oItems.RemoveAt(p_nIndex);
		}
        /// <summary>
        /// Update all sound.
        /// </summary>
        public void Update()
        {
            // Items must not be added or removed while this runs, or the enumeration throws.
            foreach (SoundItem oItem in this.m_oItems)
            {
                oItem.Update();
            }
        }
		#endregion
        #region Method : private

        /// <summary>
        /// Get an item from its alias.
        /// </summary>
        /// <param name="p_sAlias">The item alias.</param>
        /// <returns>A SoundItem in case of alias's item (null otherwise).</returns>
        private SoundItem GetItem(string p_sAlias)
        {
            foreach (SoundItem oItem in this.m_oItems)
            {
                if (oItem.Id.Equals(p_sAlias))
                {
                    return oItem;
                }
            }
            return null;
        }
        #endregion
        #region Accessor

        /// <summary>
        /// Get an item from its alias.
        /// </summary>
        /// <returns>A SoundItem in case of alias's item (null otherwise).</returns>
        public SoundItem this[string p_sAlias]
        {
            get { return this.GetItem(p_sAlias); }
        }
        #endregion
    }
}
