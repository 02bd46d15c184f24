using System;
using System.Collections.Generic;
using PrintEtiket.Model.GartaRio;

namespace PrintEtiket.GartaRio
{
    /// <summary>
    /// Picks one map or color from the list given.
    /// </summary>
    public class FrmSearchGartaRio : SearchFormBase
    {
        public event EventHandler<BaseProp> SelectComplete;

        public FrmSearchGartaRio(List<BaseProp> baseProps) : base("جستجو")
        {
            gridControl1.DataSource = baseProps;
        }

        protected override void Choose(object row)
        {
            SelectComplete?.Invoke(this, (BaseProp)row);
        }
    }
}
