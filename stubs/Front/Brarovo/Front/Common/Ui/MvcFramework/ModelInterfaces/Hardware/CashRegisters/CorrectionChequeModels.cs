// Stand-in for the front's correction cheque models: plain data holders, not the real front code.
namespace Brarovo.Front.Common.Ui.MvcFramework.ModelInterfaces.Hardware.CashRegisters
{
    public interface ICorrectionChequeItemModel
    {
    }

    public sealed class CorrectionChequeItemModel : ICorrectionChequeItemModel
    {
    }

    public sealed class CorrectionChequeModel : FrontModel
    {
        public CorrectionChequeModel(params object[] args)
            : base(args)
        {
        }

        public FrontModel DynamicRegion { get; } = new FrontModel();
    }
}
