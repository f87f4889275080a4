using System.Collections.Generic;
using System.Collections.Specialized;

namespace Brarovo.Front.Common.Ui.Core.Collections
{
    /// <summary>
    /// A collection its readers can watch but not change.
    /// </summary>
    public interface IReadOnlyObservableCollection<out T> : IReadOnlyCollection<T>, INotifyCollectionChanged
    {
    }
}
