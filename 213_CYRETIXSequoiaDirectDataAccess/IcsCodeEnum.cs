namespace CYRETIX.Sequoia.DirectDataAccess
{
    /// <summary>ICS codes.</summary>
    public enum IcsCodeEnum
    {
        /// <summary>None</summary>
        None = 0,
        /// <summary>00</summary>
        [PrimaryKey("18574eb5-ab99-404b-ad57-9d2900f145a9")]
        _00,
        /// <summary>01</summary>
        [PrimaryKey("617bb23f-3c53-4a97-9c54-9d2900f1cb7a")]
        _01,
        /// <summary>03</summary>
        [PrimaryKey("902d3a35-4147-4553-be48-9d2900f1d9ec")]
        _03,
        /// <summary>04</summary>
        [PrimaryKey("8001816b-7338-4e27-8210-9d2900f1fb7e")]
        _04,
        /// <summary>05</summary>
        [PrimaryKey("d49a7420-20c9-4812-9308-9d2900f22504")]
        _05,
        /// <summary>06</summary>
        [PrimaryKey("5e1ff83d-e2a3-4ed6-a974-9d2900f23559")]
        _06,
        /// <summary>07</summary>
        [PrimaryKey("a1ae4918-90a8-415d-bfc5-9d2900f24576")]
        _07,
        /// <summary>08</summary>
        [PrimaryKey("0db61c8d-9254-415f-84c2-9d2900f24d91")]
        _08,
        /// <summary>09</summary>
        [PrimaryKey("b52cb7af-6d76-4368-b110-9d2900f258d9")]
        _09,
        /// <summary>12</summary>
        [PrimaryKey("f8911a51-43fb-4df2-88cd-9d2900f2881d")]
        _12,
        /// <summary>13</summary>
        [PrimaryKey("c26ef1f6-0d71-48fb-a715-9d2900f2a6f6")]
        _13,
        /// <summary>14</summary>
        [PrimaryKey("905d352f-4618-4022-aebc-9d2900f2cc7b")]
        _14,
        /// <summary>15</summary>
        [PrimaryKey("aa6748b1-56d2-4758-8cf3-9d2900f2dd09")]
        _15,
        /// <summary>17</summary>
        [PrimaryKey("8a23fb8d-4e5f-4518-98d4-9d2900f2fef0")]
        _17,
        /// <summary>18</summary>
        [PrimaryKey("335b49fa-44b8-47e1-8595-9d2900f31f21")]
        _18,
        /// <summary>21</summary>
        [PrimaryKey("4fe2f710-6f83-4e4e-ba91-9d2900f336b4")]
        _21,
        /// <summary>22</summary>
        [PrimaryKey("b6132b52-38c7-4aed-8150-9d2900f36758")]
        _22,
        /// <summary>23</summary>
        [PrimaryKey("ab2d121d-23ef-47d3-8918-9d2900f385d1")]
        _23,
        /// <summary>25</summary>
        [PrimaryKey("e90984d7-fac6-46fb-9277-9d2900f3aa05")]
        _25,
        /// <summary>30</summary>
        [PrimaryKey("1f17e6d5-dab8-42f7-9ccd-9d2900f3d134")]
        _30,
        /// <summary>32</summary>
        [PrimaryKey("e2252a2f-b63e-492c-b128-9d2900f3dbf5")]
        _32,
        /// <summary>33</summary>
        [PrimaryKey("a5031e15-0eef-431a-a43c-9d2900f3f427")]
        _33,
        /// <summary>40</summary>
        [PrimaryKey("6e4f8f09-3eaa-4a31-b8ef-9d2900f40fcc")]
        _40,
        /// <summary>42</summary>
        [PrimaryKey("b2e8887e-31b4-437a-bcd8-9d2900f42283")]
        _42,
        /// <summary>43</summary>
        [PrimaryKey("3aa71135-d271-4535-845a-9d2900f448ad")]
        _43,
        /// <summary>50</summary>
        [PrimaryKey("2ca7bba2-a8c6-480b-8f57-9d2900f4692a")]
        _50,
        /// <summary>51</summary>
        [PrimaryKey("5f1c1ac7-76e3-47e5-a103-9d2900f49fcb")]
        _51,
        /// <summary>56</summary>
        [PrimaryKey("7e49c32a-70a1-4f8f-9232-9d2900f4b47b")]
        _56,
        /// <summary>60</summary>
        [PrimaryKey("0bd72f98-9492-4292-b895-9d2900f4dafd")]
        _60,
        /// <summary>61</summary>
        [PrimaryKey("e17f1d24-b10f-408a-a5fd-9d2900f4ec61")]
        _61,
        /// <summary>62</summary>
        [PrimaryKey("114f09d7-8256-42fb-8304-9d2900f50df0")]
        _62,
        /// <summary>91</summary>
        [PrimaryKey("2c4bd4d2-8fda-4cb8-a351-9d2900f52504")]
        _91,
        /// <summary>92</summary>
        [PrimaryKey("7d3ea5cc-b24d-4260-8b92-9d2900f5647f")]
        _92,
        /// <summary>93</summary>
        [PrimaryKey("f95400f5-a8a4-4b72-bcd2-9d2900f56fdb")]
        _93,
        /// <summary>A1</summary>
        [PrimaryKey("68ecdd4d-2f1f-4a7f-90a7-9caa00eff303")]
        A1,
        /// <summary>B1</summary>
        [PrimaryKey("f7137212-eba5-49bc-a0cc-9d2900efa614")]
        B1,
        /// <summary>B2</summary>
        [PrimaryKey("2cb043d3-3252-42d8-a532-9d2900efe6c3")]
        B2,
        /// <summary>C1</summary>
        [PrimaryKey("88272483-7e54-43be-9ecd-9d2900f0087c")]
        C1,
        /// <summary>C2</summary>
        [PrimaryKey("a03bb0cd-b87b-43af-bf08-9d2900f02647")]
        C2,
        /// <summary>C3</summary>
        [PrimaryKey("d69d8949-a763-446c-a508-9d2900f06508")]
        C3,
        /// <summary>C4</summary>
        [PrimaryKey("41c721b2-fd22-45e8-98d2-9d2900f0a0d9")]
        C4,
        /// <summary>D1</summary>
        [PrimaryKey("ba0d7381-c645-4133-812c-9d2900f0fb4a")]
        D1,
        /// <summary>E1</summary>
        [PrimaryKey("71c2b34f-044f-47ea-b23c-9d2900f11e7c")]
        E1,
        /// <summary>E2</summary>
        [PrimaryKey("7445f28f-e8c2-44f4-8f61-9d2900f130ff")]
        E2,
        /// <summary>X8</summary>
        [PrimaryKey("873db59d-7fde-4123-966f-9d2900f582d4")]
        X8,
        /// <summary>X9</summary>
        [PrimaryKey("2a37ec9d-4e0f-43f6-b199-9d2900f5bfc9")]
        X9
    }
}
