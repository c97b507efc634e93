/*
 * Checks FensaFen's CommonEntity through two test entities, Order and OrderLine, related by
 * OrderId: creation fills the key and the creator column and registers the entity with its
 * persistence manager, a later edit records the editor, a parent's child list follows its lines,
 * and validation refuses a delete. The audit user comes from CurrentUser, which each test sets
 * first because it is static and shared. SaveChanges is called where a test needs a stored row
 * rather than a newly added one.
 */
using System;
using System.Data;
using FensaFen.Common.EntityModel;
using FensaFen.Persistence;
using Xunit;

namespace Backend.Tests.FensaFen
{
  public class CommonEntityTests
  {
    public class Order : CommonEntity
    {
      /// <summary>
      /// Columns are declared as static EntityColumn fields on the entity type; the creator and
      /// editor IDs are expected in CrtnUsrId and ModUsrId.
      /// </summary>
      public static readonly EntityColumn OrderIdColumn = new EntityColumn(typeof(Order), "OrderId", typeof(Guid), false, true, false);
      public static readonly EntityColumn NameColumn = new EntityColumn(typeof(Order), "Name", typeof(string), true, false, false);
      public static readonly EntityColumn CrtnUsrIdColumn = new EntityColumn(typeof(Order), "CrtnUsrId", typeof(Guid), false, false, false);
      public static readonly EntityColumn CrtnTsColumn = new EntityColumn(typeof(Order), "CrtnTs", typeof(DateTime), false, false, false);
      public static readonly EntityColumn ModUsrIdColumn = new EntityColumn(typeof(Order), "ModUsrId", typeof(Guid), false, false, false);
      public static readonly EntityColumn ModTsColumn = new EntityColumn(typeof(Order), "ModTs", typeof(DateTime), false, false, false);
      /// <summary>
      /// Entities are built from a DataRowBuilder, as System.Data rows are, so the constructor is
      /// protected and the tests make instances through EntityCreator.
      /// </summary>
      protected Order(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
      public string Name
      {
        // Reads through the table's Name column and converts the value to string.
        get { return (string)GetColumnValue(Table.Columns["Name"], typeof(string), true); }
        set { SetColumnValue("Name", value); }
      }
    }

    public class OrderLine : CommonEntity
    {
      public static readonly EntityColumn OrderLineIdColumn = new EntityColumn(typeof(OrderLine), "OrderLineId", typeof(Guid), false, true, false);
      public static readonly EntityColumn OrderIdColumn = new EntityColumn(typeof(OrderLine), "OrderId", typeof(Guid), false, false, false);
      protected OrderLine(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
    }

    class User : IUser
    {
      public object Id { get; set; }
      public string FullName { get { return "user"; } }
    }

    /// <summary>
    /// Parent OrderId to child OrderId; GetChildrenAsEntityList uses it to pick an order's lines.
    /// </summary>
    static readonly EntityRelation Order_OrderLine = new EntityRelation(Order.OrderIdColumn, OrderLine.OrderIdColumn);

    [Fact]
    public void CreatedEntityGetsKeyAndCreatorAndLaterEditorInItsAuditColumns()
    {
      var manager = new PersistenceManager();
      Guid creator = Guid.NewGuid(), editor = Guid.NewGuid();
      CurrentUser.Initialize(new User { Id = creator });

      Order order = EntityCreator.Create<Order>(manager);

      Assert.Equal(DataRowState.Added, order.RowState);
      Assert.NotEqual(Guid.Empty, order["OrderId"]);
      Assert.Same(order, manager.GetEntity(order.PrimaryKey));
      Assert.Equal(creator, order["CrtnUsrId"]);
      // Saving first makes the later edit a change to a stored row, which shows as Modified.
      manager.SaveChanges();
      CurrentUser.Initialize(new User { Id = editor });
      order.Name = "changed";
      Assert.Equal(DataRowState.Modified, order.RowState);
      Assert.Equal(editor, order["ModUsrId"]);
      // The edit must leave the creator untouched.
      Assert.Equal(creator, order["CrtnUsrId"]);
    }

    [Fact]
    public void ChildrenListHoldsOnlyTheParentsChildrenAndLinksAddedOnes()
    {
      var manager = new PersistenceManager();
      CurrentUser.Initialize(new User { Id = Guid.NewGuid() });
      Order order = EntityCreator.Create<Order>(manager), other = EntityCreator.Create<Order>(manager);
      OrderLine line = EntityCreator.Create<OrderLine>(manager);
      line["OrderId"] = order["OrderId"];
      // A line of the other order, which must stay out of the first order's list.
      EntityCreator.Create<OrderLine>(manager)["OrderId"] = other["OrderId"];

      EntityList<OrderLine> lines = order.GetChildrenAsEntityList<OrderLine>(Order_OrderLine, null);
      Assert.Equal(new[] { line }, lines);

      OrderLine added = EntityCreator.Create<OrderLine>(manager);
      // Adding to the list sets the added line's OrderId to the parent's key.
      lines.Add(added);
      Assert.Equal(order["OrderId"], added["OrderId"]);
      // The deleted line drops out of the list, leaving only the added one.
      line.Delete();
      Assert.Equal(new[] { added }, lines);
    }

    [Fact]
    public void ValidateRefusesWhatTheEntityDoesNotAllow()
    {
      var manager = new PersistenceManager();
      CurrentUser.Initialize(new User { Id = Guid.NewGuid() });
      Order order = EntityCreator.Create<Order>(manager);
      // Saved first so the delete is of a stored order, which validation then refuses.
      manager.SaveChanges();
      order.Delete();

      CommonValidationInfo info = order.Validate(new CommonValidationContext());

      Assert.False(info.IsValid);
      // Only the start of the message is checked.
      Assert.StartsWith("You are not allowed to delete", info.Message);
    }
  }
}
