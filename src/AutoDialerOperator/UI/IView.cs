using System.Windows.Forms;

namespace AutoDialerOperator.UI
{
    /// <summary>
    /// A view that a presenter binds itself to.
    /// </summary>
    public interface IView
    {
        void BindPresenter<TView>(ViewPresenter<TView> presenter) where TView : Control, IView;
    }
}
