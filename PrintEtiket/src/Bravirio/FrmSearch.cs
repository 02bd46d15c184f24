using System;
using System.Collections.Generic;
using PrintEtiket.Model;

namespace PrintEtiket.Bravirio
{
    /// <summary>
    /// Picks one sub-group (a product property value) from the list given.
    /// </summary>
    public class FrmSearch : SearchFormBase
    {
        public event EventHandler<SubGroup> SelectComplete;

        public FrmSearch(List<SubGroup> subGroups) : base("جستجو")
        {
            gridControl1.DataSource = subGroups;
        }

        protected override void Choose(object row)
        {
            SelectComplete?.Invoke(this, (SubGroup)row);
        }
    }
}
