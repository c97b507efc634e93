namespace CYRETIX.Sequoia.DirectDataAccess
{
	public enum CustomsStatusEnum
	{
		None = 0,
		[PrimaryKey("8ac7ff82-8195-49e1-9f2d-9b2a00a1f3a5")] Ca = 1,
		[PrimaryKey("045192a5-5bd8-41a6-9396-9b2a00a20164")] Cb = 2,
		[PrimaryKey("a642767a-dee3-4e14-aff2-9b2a00a20bd4")] Cc = 3,
		[PrimaryKey("209ff5d0-c9ae-4b75-a703-9d2800b4aa8c")] Cq = 4,
		[PrimaryKey("7c392a7e-8a44-4625-bd05-9b2a00a25ef0")] Cr = 5,
		[PrimaryKey("14a1c4a3-eb5c-4f75-8028-9b2a00a2682b")] Cs = 6,
		[PrimaryKey("dcb88739-c406-489a-80dd-9b2a00a27065")] Ct = 7,
		[PrimaryKey("5ca7d512-db9b-42cd-b169-9b2a00a278c5")] Cu = 8,
		[PrimaryKey("82bc0355-0709-424b-a4f7-9b2a00a2823d")] Cw = 9,
		[PrimaryKey("c9c41d07-de68-407b-b9b0-9b2a00a289d8")] Cx = 10,
		[PrimaryKey("babaf95d-777e-4c2e-9e2c-9b2a00ab7942")] Ec = 11,
		[PrimaryKey("3c90421e-40d8-4fea-8c89-9d2800c3644c")] Xa = 12,
		[PrimaryKey("d2aa6924-2b1b-4b14-812c-9d2800c377ab")] Xc = 13,
		[PrimaryKey("a8b75c6f-2bd5-451f-98d0-9d2800c3c392")] Xh = 14,
		[PrimaryKey("288be7a3-d3e9-451f-8c8c-9d2800c3e03d")] Xm = 15,
		[PrimaryKey("e280ecad-8037-4224-9923-9e87009ffa54")] Xn = 16,
		[PrimaryKey("9d262129-d851-424b-9348-9d2800c39f07")] Xo = 17,
		[PrimaryKey("bfd66bdc-d58d-4a3a-a4c8-9d2800c3ceab")] Xp = 18,
		[PrimaryKey("76ec32fd-fb4b-4932-a928-9d2800c3849d")] Xs = 19,
		[PrimaryKey("cb8c801a-1ca8-487d-adbe-9d2800c3b46a")] Xx = 20,
		// Names that the orchestration engine's workflows of other versions (199) set; written for the build, each the same row as the member it names.
		// (Xn: cancelled or no declaration made)
		NoDeclarationMade = Xn,
	}
}
