namespace Brarovo.Front.Common.Ui.MvcFramework
{
    /// <summary>
    /// What a state shows: a view bound to the model it displays.
    /// </summary>
    public abstract class View
    {
        public object Model { get; set; }
    }
}
