using System.Collections.ObjectModel;

namespace Melrenia.BRISAVO.Client.WPF.Common.Models
{
    /// <summary>
    /// A cell of a MatrixGrid: column (XValue, the week day) and row (YValue, the hour "H:mm").
    /// </summary>
    public class MatrixValue
    {
        public object XValue { get; set; }

        public object YValue { get; set; }
    }

    /// <summary>
    /// A run of selected cells in one column, from StartValue to EndValue.
    /// </summary>
    public class VectorValue
    {
        public object StartValue { get; set; }

        public object EndValue { get; set; }
    }

    public class VectorValueCollection : ObservableCollection<VectorValue>
    {
    }
}
