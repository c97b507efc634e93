/*
 * Lists the declaration types as int-backed members numbered 1 to 18, each tied to a GUID by a
 * PrimaryKey attribute. IDeclarationDirectDataRow.DeclarationTypeID accepts a member of this enum
 * as an alternative to a raw Guid.
 */
namespace CYRETIX.Sequoia.DirectDataAccess
{
    public enum DeclarationTypeEnum : int
	{
		/// <summary>
		/// None is 0, the value of a default-initialised field, and unlike every other member it
		/// carries no PrimaryKey attribute, so it has no GUID behind it.
		/// </summary>
		None = 0,
		[PrimaryKey("6c7dd76a-a980-46e3-b2c6-9bb600e4e923")]Ecr = 1,
		[PrimaryKey("df077396-8041-4c60-8adf-9bb600e4c8be")]Efd = 2,
		[PrimaryKey("570d8645-2c09-4a02-9b03-9bb600e4fc72")]Elp = 3,
		[PrimaryKey("2c7adb22-71fb-4047-8346-9bb600e64819")]Esd = 4,
		[PrimaryKey("37e8814d-b9c0-4a89-bfd2-9bb600e51aac")]Esp = 5,
		[PrimaryKey("22d360b7-d0b2-4d25-9c08-9b920149dd7a")]Fsd = 6,
		[PrimaryKey("f4ab1692-2493-4305-9349-9b9600d32131")]Iar = 7,
		[PrimaryKey("94fe47d5-e2ea-476a-920f-9aee00a05095")]Icr = 8,
		[PrimaryKey("d24e4ecb-2d04-4be8-86a3-9aee00a38c2d")]Ifd = 9,
		[PrimaryKey("0f4cb355-3cd3-492c-8bf9-9b92014a3257")]Ifw = 10,
		[PrimaryKey("7dcac0e5-ff3f-49f6-aaec-9b920148d46d")]Isd = 11,
		[PrimaryKey("5b48690b-1223-42be-b294-9b9600d346df")]Isr = 12,
		[PrimaryKey("d22f13bd-a131-48d0-bbd1-9b920149496e")]Isw = 13,
		[PrimaryKey("f641b0df-1ca4-4915-bc26-9edb00a9d6d9")]Ole = 14,
		[PrimaryKey("2d58fd59-7cfc-46ba-a018-a31c00ee9126")]Oli = 15,
		[PrimaryKey("10b4dd5a-ed99-4484-84c2-9aee00bd31cd")]Sfd = 16,
		[PrimaryKey("b4a371fa-a7c7-4a58-8b84-9b9600d3671a")]Tsr = 17,
		[PrimaryKey("71959fa2-614d-4f94-8e27-8b644bd93214")]Eid = 18
	}
}
