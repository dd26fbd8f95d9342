/*
 * Plain data classes for users, their orders and details, and products of two kinds, with no logic
 * beyond storing values. A User holds one UserDetail and a set of Orders, and each Order and
 * UserDetail points back to a User, so callers must set both ends of each link themselves to keep
 * them consistent. Product is abstract, and each subclass returns a fixed Type, so a product's
 * kind comes from its runtime class rather than from a stored value. Every property is virtual
 * over a private field, and no member validates or initializes anything.
 */
namespace EntityModel
{
    using Iesi.Collections.Generic;
    using System;

    /// <summary>
    /// No constructor exists, so Orders and Detail start null and CreateTime starts at
    /// DateTime.MinValue until a caller assigns them.
    /// </summary>
    public class User
    {
        private int _UserID;
        private string _UserName;
        private string _Password;
        private DateTime _CreateTime;
        private UserDetail _Detail;
        /// <summary>
        /// Order does not override Equals or GetHashCode, so the set compares orders by reference,
        /// and two separate Order objects with identical fields both stay in it.
        /// </summary>
        private ISet<Order> _Orders;

        public virtual int UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }

        public virtual string UserName
        {
            get { return _UserName; }
            set { _UserName = value; }
        }

        public virtual string Password
        {
            get { return _Password; }
            set { _Password = value; }
        }

        public virtual DateTime CreateTime
        {
            get { return _CreateTime; }
            set { _CreateTime = value; }
        }

        public virtual UserDetail Detail
        {
            get { return _Detail; }
            set { _Detail = value; }
        }

        public virtual ISet<Order> Orders
        {
            get { return _Orders; }
            set { _Orders = value; }
        }
    }

    /// <summary>
    /// Members take the implicit values 0 to 3 in declaration order, from Created = 0 to Complete =
    /// 3, so reordering them changes the number behind each state; nothing here enforces which
    /// state may follow which.
    /// </summary>
    public enum OrderState
    {
        Created,
        Paied,
        Consignment,
        Complete
    }

    public class Order
    {
        private int _OrderID;
        private float _Price;
        private OrderState _State;
        private DateTime _CreateTime;
        /// <summary>
        /// Setting this does not add the order to User.Orders; that collection must be updated
        /// separately.
        /// </summary>
        private User _User;
        private string _Address;
        private string _Zip;
        private string _Coignee;

        public virtual int OrderID
        {
            get { return _OrderID; }
            set { _OrderID = value; }
        }

        public virtual float Price
        {
            get { return _Price; }
            set { _Price = value; }
        }

        public virtual OrderState State
        {
            get { return _State; }
            set { _State = value; }
        }

        public virtual DateTime CreateTime
        {
            get { return _CreateTime; }
            set { _CreateTime = value; }
        }

        public virtual User User
        {
            get { return _User; }
            set { _User = value; }
        }

        public virtual string Address
        {
            get { return _Address; }
            set { _Address = value; }
        }

        public virtual string Zip
        {
            get { return _Zip; }
            set { _Zip = value; }
        }

        public virtual string Coignee
        {
            get { return _Coignee; }
            set { _Coignee = value; }
        }
    }

    /// <summary>
    /// Holds both a User reference and a separate UserID, and nothing here keeps UserID equal to
    /// User.UserID.
    /// </summary>
    public class UserDetail
    {
        private User _User;
        private int _UserID;
        private DateTime _LastUpdated;
        /// <summary>
        /// Starts null, and FirstName and LastName inside it may each be null as well.
        /// </summary>
        private PersonName _Name;

        public virtual User User
        {
            get { return _User; }
            set { _User = value; }
        }

        public virtual int UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }

        public virtual DateTime LastUpdated
        {
            get { return _LastUpdated; }
            set { _LastUpdated = value; }
        }

        public virtual PersonName Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
    }

    public class PersonName
    {
        private string _FirstName;
        private string _LastName;

        public virtual string FirstName
        {
            get { return _FirstName; }
            set { _FirstName = value; }
        }

        public virtual string LastName
        {
            get { return _LastName; }
            set { _LastName = value; }
        }
    }

    /// <summary>
    /// Abstract, so only a subclass can be created, and each subclass must supply Type.
    /// </summary>
    public abstract class Product
    {
        private int _ProductID;
        private string _Name;
        private decimal _Price;
        private DateTime _CreateTime;

        public virtual int ProductID
        {
            get { return _ProductID; }
            set { _ProductID = value; }
        }

        public virtual string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        public virtual decimal Price
        {
            get { return _Price; }
            set { _Price = value; }
        }

        public virtual DateTime CreateTime
        {
            get { return _CreateTime; }
            set { _CreateTime = value; }
        }

        /// <summary>
        /// Get-only with no setter, so the kind cannot be assigned; it comes from whichever
        /// subclass the object is.
        /// </summary>
        public abstract ProductType Type
        {
            get;
        }
    }

    /// <summary>
    /// Implicit values are Mobile = 0 and Book = 1.
    /// </summary>
    public enum ProductType
    {
        Mobile,
        Book
    }

    public class MobileProduct : Product
    {
        private string _Brand;
        private string _Number;

        public virtual string Brand
        {
            get { return _Brand; }
            set { _Brand = value; }
        }

        public virtual string Number
        {
            get { return _Number; }
            set { _Number = value; }
        }

        /// <summary>
        /// Returns the constant Mobile for every MobileProduct, whatever Brand and Number hold.
        /// </summary>
        public override ProductType Type
        {
            get { return ProductType.Mobile; }
        }
    }

    public class BookProduct : Product
    {
        private string _Author;

        public virtual string Author
        {
            get { return _Author; }
            set { _Author = value; }
        }

        /// <summary>
        /// Returns the constant Book for every BookProduct, whatever Author holds.
        /// </summary>
        public override ProductType Type
        {
            get { return ProductType.Book; }
        }
    }
}
