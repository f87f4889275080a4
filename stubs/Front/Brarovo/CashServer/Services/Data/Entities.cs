// Stand-in for the cash server's entities (cash registers, restaurant sections, cafe sessions, payment types, users,
// cafe setup): plain data holders, not the real cash server code.
namespace Brarovo.CashServer.Services.Data
{
    public interface ICashRegister
    {
        string Name { get; }
        bool IsOfdSupported { get; }
        System.Guid Id { get; }
        bool IsOfdVersion11OrHigher { get; }
    }

    public sealed class CashRegister : ICashRegister
    {
        public string Name { get; set; }
        public bool IsOfdSupported { get; set; }
        public System.Guid Id { get; set; }
        public bool IsOfdVersion11OrHigher { get; set; }
    }

    public interface IRestaurantSection
    {
        string Name { get; }
        /// <summary>The section's own setting: whether its printers print stickers.</summary>
        bool CanPrintStickers { get; }
    }

    public sealed class RestaurantSection : IRestaurantSection
    {
        public string Name { get; set; }
        public bool CanPrintStickers { get; set; }
    }

    public interface ICafeSession
    {
        int Number { get; }
        ICashRegister CashRegister { get; }
    }

    public sealed class CafeSession : ICafeSession
    {
        public int Number { get; set; }
        public ICashRegister CashRegister { get; set; }
    }

    public interface IPaymentType
    {
        string Name { get; }
    }

    public sealed class PaymentType : IPaymentType
    {
        public string Name { get; set; }
    }

    public interface IUser
    {
        string Name { get; }
    }

    public sealed class User : IUser
    {
        public string Name { get; set; }
    }

    public sealed class CafeSetup
    {
        public bool UseEan128 { get; set; }
        public InputRequisitesType InputRequisitesType { get; set; }
    }
}
