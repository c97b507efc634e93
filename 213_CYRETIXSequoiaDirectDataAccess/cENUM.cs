namespace CYRETIX.Sequoia.DirectDataAccess {
  
  #region NctsStatusEnum
	
	public enum NctsStatusEnum {
		///<summary>
		///The NCTS status is not known. This will be its default value when the CC029C message is created via the user interface.
		///</summary>
    None = 0, 
		///<summary>
		///Status applied to an CYRETIX NCTS movement after a declaration cancellation request message has been generated.
		///</summary>
		[PrimaryKey("a5fb89e4-78cc-48e1-b81b-9fc0008460ce")]
    DeclarationCancellationRequested = 1, 
		///<summary>
		///Status applied to an CYRETIX NCTS movement when all departure messages (except declaration cancellation request) within the movement are awaiting transmission.
		///</summary>
		[PrimaryKey("40002a08-51e3-4c1d-865e-9fc000848e14")]
    DeclarationCancellationRequestAwaitingTransmission = 2, 
		///<summary>
		///Status applied to an CYRETIX NCTS movement when all departure messages (excluding cancellation request) within it are Transmitted.
		///</summary>
		[PrimaryKey("45e2c87b-f063-4b19-bcfc-9fc00084c6c3")]
    DeclarationCancellationRequestTransmitted = 3, 
		[PrimaryKey("34bb43b6-3750-455d-96ee-9fc00084f0b2")]
    DeclarationCancellationRequestTransmissionFailed = 4, 
		///<summary>
		///A status applied when CC035C received with Rejected text or reason code.
		///</summary>
		[PrimaryKey("6a4a08fe-a909-4fb6-b557-9fc00085254f")]
    DeclarationRejected = 5, 
		///<summary>
		///Status applied to an CYRETIX NCTS movement after a declaration cancellation response message indicates user's request has been approved.
		///</summary>
		[PrimaryKey("c66e069c-ffe7-4025-9187-9fc000853eb2")]
    DeclarationCancelled = 6, 
		///<summary>
		///Status applied to an CYRETIX NCTS movement after a declaration cancellation response message indicates user's request has been refused.
		///</summary>
		[PrimaryKey("24676308-b10f-4188-a620-9fc000855331")]
    DeclarationCancellationRefused = 7, 
		///<summary>
		///Status applied to an CYRETIX NCTS movement when NCTS ERM accepts all departure messages (including Declaration Cancellation Response message for declaration cancellation requests) for processing (indicated by the issuance of a MRN).
		///</summary>
		[PrimaryKey("ccd7c209-d4f8-4922-a37f-9fc000857f68")]
    DeclarationAcknowledged = 8, 
		///<summary>
		///This status indicates that an MRN has been allocated by our NCTS system and the customs office of destination has been notified.
		///</summary>
		[PrimaryKey("faab749f-1cde-43b7-a9b3-9fc00085a898")]
    DeclarationMrnAllocated = 9, 
		///<summary>
		///This status is set when a customs of destination sends a control message against a movement in our NCTS system with information about the movement.
		///</summary>
		[PrimaryKey("4a596a10-44a2-4553-a0c4-9fc00085d24a")]
    DeclarationUnderControl = 10, 
		///<summary>
		///Status applied to an CYRETIX NCTS movement after it has acknowledged the receipt of a departure declaration message but is not ready for release for transit.
		///</summary>
		[PrimaryKey("8c54f862-facb-40d7-8009-9fc00085f26e")]
    DeclarationNotReleasedForTransit = 11, 
		///<summary>
		///This status is entered when the customs office of departure (the one sending the C015C message) - concludes the movement's guarantee is invalid. This status is followed by the message's details being added to the TC071C Guarantee Rejection message.
		///</summary>
		[PrimaryKey("dc767709-49dd-419d-8f4c-9fc0008617e9")]
    DeclarationGuaranteeNotValid = 12, 
		///<summary>
		///Arrives after the CC029C Declaration has been finalised and before it is accepted and processed.
		///</summary>
		[PrimaryKey("8f704223-07ad-4dcb-9ba6-9fc00086390d")]
    DeclarationReleasedForTransit = 13, 
		///<summary>
		///Applied when message CC045C has arrived from the control authority.
		///</summary>
		[PrimaryKey("116c053e-91df-4e08-aaf8-9fc000867200")]
    GoodsReleasedFromTransit = 14, 
		///<summary>
		///Applied when message CC057C - IE:N7 has arrived from the destination country.
		///</summary>
		[PrimaryKey("a701ed99-0472-403b-9184-9fc00086a8af")]
    ArrivalRejected = 15, 
		///<summary>
		///This status is set when a customs office of destination receives a message for one of its movements and confirms that it can proceed to unloading the goods in the movement.
		///</summary>
		[PrimaryKey("0dd2504d-c640-4053-9fd4-9fc00086b841")]
    UnloadingPermissionGranted = 16, 
		///<summary>
		///The customs office of destination has created remarks to indicate to the system that it needs to send a corrected Arrival Notification message via IE:N6.
		///</summary>
		[PrimaryKey("d563fa00-34ea-4757-ad54-9fc00086d1ad")]
    UnloadingRemarksCreated = 17, 
		///<summary>
		///IE:N6 messages are verified, corrected, valid and are waiting to be sent.
		///</summary>
		[PrimaryKey("0db9f343-bb62-4605-b2a4-9fc00086fb9e")]
    UnloadingRemarksAwaitingTransmission = 18, 
		///<summary>
		///The IE:N6 Unloading Remarks message has been sent to the customs office of destination.
		///</summary>
		[PrimaryKey("d11f67d6-5a75-49f8-b451-9fc000871e5b")]
    UnloadingRemarksTransmitted = 19, 
		///<summary>
		///The IE:N6 Unloading Remarks message has been rejected by the customs.
		///</summary>
		[PrimaryKey("eb160084-bb1b-4bc3-850e-9fc000873abc")]
    UnloadingRemarksTransmissionFailed = 20, 
		///<summary>
		///Entered when message CC057C - IE:N7 has arrived from the destination customs office rejecting the movement.
		///</summary>
		[PrimaryKey("3fe4dd68-147d-4f57-b60f-9fc000875a9e")]
    UnloadingInformationRejected = 21, 
		///<summary>
		///This status indicates the customs office of destination has taken or transferred the shipment and placed it under an Internal Transit Movement.
		///</summary>
		[PrimaryKey("db3811ab-f3b8-454d-8c59-9fc00087ed2d")]
    TransitMovementCreated = 22, 
		///<summary>
		///The CC029C declaration has been raised and is awaiting validation before it can be sent to the EU. Once sent its status will change to DeclarationTransmitted.
		///</summary>
		[PrimaryKey("50e615c6-d58d-4ba8-ba57-9fc000883c8b")]
    DeclarationCreated = 23, 
		///<summary>
		///Generated when the arrival notification has been sent to the customs office of destination.
		///</summary>
		[PrimaryKey("a7a5693b-ce8a-4332-b980-9fc0008854cf")]
    ArrivalCreated = 24, 
		[PrimaryKey("605ac01a-c652-46b7-8f44-a05c00d039c6")]
    DeclarationTransmissionFailed = 25, 
		[PrimaryKey("aa8e5853-4102-433a-88d2-a05c00d05e9e")]
    ArrivalTransmissionFailed = 26, 
		[PrimaryKey("2e2ac49a-5f8c-42e0-94ed-a05f00ee795e")]
    DeclarationTransmitted = 27, 
		[PrimaryKey("db9bb784-9ff2-4ba5-a6af-a06100dca5c5")]
    ArrivalTransmitted = 28, 
    // Names that the orchestration engine's workflows of other versions (199) set; written for the build, each the same row as the member it names.
    CancellationRequested = DeclarationCancellationRequested,
    DeclarationNotReturnedForTransit = DeclarationNotReleasedForTransit,
    GuaranteeNotValid = DeclarationGuaranteeNotValid,
    MovementGoodsReleasedFromTransit = GoodsReleasedFromTransit,
    MovementUnloadingRemarksRejected = UnloadingInformationRejected,
    MrnAllocated = DeclarationMrnAllocated,
	} // end of NctsStatusEnum
	#endregion 

  #region ReportTypeEnum
	
	public enum ReportTypeEnum {
    None = 0, 
		[PrimaryKey("faa2d9f7-dbd3-4f16-9d10-9ca700d28e6f")]
    DtiE8 = 1, 
		[PrimaryKey("e29fb415-cc1e-4423-bae0-9ca700d29d17")]
    DtiX8 = 2, 
		[PrimaryKey("bcae832c-d2e6-4acc-b6ac-9ca700d2aa56")]
    DtiE9 = 3, 
		[PrimaryKey("4b853818-26c0-4df2-8402-9ca700d2c6cf")]
    DtiX9 = 4, 
		[PrimaryKey("8ef010bf-86f0-494a-a711-9ca700d2df1b")]
    DtiE2 = 5, 
		[PrimaryKey("5fa3871e-e858-4c78-a2a3-9ca700d2f064")]
    DtiH2 = 6, 
		[PrimaryKey("8075e0a9-c18c-46d2-966f-9ca700d30277")]
    DtiP2 = 7, 
		[PrimaryKey("6a1922db-1e2a-449f-ac54-9ca700d315ca")]
    DtiX2 = 8, 
		[PrimaryKey("96e29d30-6905-4579-bc76-9ca700d38783")]
    DtiE2Amd = 9, 
		[PrimaryKey("0a650f05-abc5-440f-93a5-9ca700d39b26")]
    DtiE2Xh = 10, 
		[PrimaryKey("2ccba2de-7fe3-4101-9497-9ca700d3b239")]
    DtiE2R = 11, 
		[PrimaryKey("55143431-285e-49f1-8d39-9ca700d3c89d")]
    DtiE2AmdR = 12, 
		[PrimaryKey("443bb52f-7b75-47e3-b3d5-9ca700d3dc6c")]
    DtiE2XhR = 13, 
		[PrimaryKey("1410a206-dc93-4cf4-8f60-9ca700d3f021")]
    DtiX2Amd = 14, 
		[PrimaryKey("fa6cee02-d59f-4e06-84fc-9ca700d4037f")]
    DtiX2Xh = 15, 
		[PrimaryKey("40b4070c-a530-4f7f-b424-9ca700d411d9")]
    DtiX2R = 16, 
		[PrimaryKey("610cac09-c42f-4c50-86ef-9ca700d42469")]
    DtiH2Amd = 17, 
		[PrimaryKey("d61ef336-1a0b-4df0-8aa5-9ca700d43b5a")]
    DtiP2Amd = 18, 
		[PrimaryKey("d4aa89ef-ddbe-4c95-9d15-9ca700d95f52")]
    DtiE7 = 19, 
		[PrimaryKey("b16ac45f-9a7e-4bb6-8e67-9ca700d96d5c")]
    DtiX7 = 20, 
		[PrimaryKey("1ca535c5-298c-4df9-8c31-9ca700d979a6")]
    DtiH7 = 21, 
		[PrimaryKey("e34ee5a4-c26f-4cf5-b900-9ca700d98716")]
    DtiP7 = 22, 
		[PrimaryKey("36994153-fc09-4d26-bac5-9cb900fc87ea")]
    DtiE0 = 23, 
		[PrimaryKey("ad734501-607e-4c96-8d6b-9cb900fc9045")]
    DtiX0 = 24, 
		[PrimaryKey("682dd4da-90dc-4f1b-a868-9cb900fc9c6c")]
    DtiP3 = 25, 
		[PrimaryKey("66d1aa39-92a3-45b6-b718-9cb900fca5b5")]
    DtiE1 = 26, 
		[PrimaryKey("e0eddee7-2b1f-44eb-9a87-9cb900fcb03e")]
    DtiE5 = 27, 
		[PrimaryKey("14f43ce1-4616-4bdb-981e-9cb900fcb732")]
    DtiN3 = 28, 
		[PrimaryKey("bb3f1e39-ec2a-44dc-9b19-9cb900fcbdf1")]
    DtiN4 = 29, 
		[PrimaryKey("618d89af-1960-41fe-8067-9cb900fcc60d")]
    DtiN6 = 30, 
		[PrimaryKey("dae63193-4c41-4eaa-ae26-9cb900fccd8b")]
    DtiX1 = 31, 
		[PrimaryKey("3670c026-a21c-45b3-9820-9cb900fcd5a1")]
    DtiX5 = 32, 
		[PrimaryKey("dc2643c4-ea46-4863-9963-9cb900fcdbf9")]
    DtiX6 = 33, 
		[PrimaryKey("123756d8-d152-41e1-bc96-9cb900fce4d0")]
    DtiS0 = 34, 
		[PrimaryKey("e07d5ca9-d425-48e1-9b8e-9cb900fcecaf")]
    DtiS3 = 35, 
		[PrimaryKey("925e8825-e038-4bba-8df9-9cb900fcf2cd")]
    DtiS4 = 36, 
		[PrimaryKey("c75760a9-eaf3-448d-8930-9cb900fcf8eb")]
    DtiS5 = 37, 
		[PrimaryKey("0c4f6604-a126-41e7-957f-9cb900fcff15")]
    DtiS6 = 38, 
		[PrimaryKey("c0a63539-5fca-4686-a949-9cb900fe21c6")]
    DtiS8 = 39, 
		[PrimaryKey("7db49ff8-c7c8-4413-8dc9-9cb900fe2c30")]
    DtiS9 = 40, 
		[PrimaryKey("e7114448-38ab-4083-a70f-9cb900fe31cb")]
    DtiH5 = 41, 
		[PrimaryKey("a70aadfe-7540-4b5d-805a-9cb901001a2b")]
    DtiN1 = 42, 
		[PrimaryKey("f67548a3-4c14-4887-8b20-9cb90100228f")]
    DtiP5 = 43, 
		[PrimaryKey("876cd9c1-e8a2-453b-929d-9cb901002afc")]
    DtiP9 = 44, 
		[PrimaryKey("29a2dca5-b728-4686-8e3c-9cb9010030f5")]
    DtiS1 = 45, 
		[PrimaryKey("599a5e08-b13c-4759-a52a-9cb90100e11d")]
    CukfsaE0 = 46, 
		[PrimaryKey("81ae3e91-5deb-4326-9e14-9d5e00e32bc4")]
    C1 = 47, 
		[PrimaryKey("8084e0e2-d3be-4bb7-b7d4-9d5e00e39959")]
    Gr = 48, 
		[PrimaryKey("5fc9cde7-7f16-4797-b607-9d5e00e3a3f1")]
    G2 = 49, 
		[PrimaryKey("6e93e03f-6632-4303-850d-9dd000ae4242")]
    CukfsaP5 = 50, 
    [PrimaryKey("287e74fe-ad5b-4be0-811d-9e2300ca0fc8")]
    CusresIsd = 51, 
    [PrimaryKey("9e8f69b6-1f8d-4543-8628-9e2300ca2ea0")]
    CusresIsw = 52, 
    [PrimaryKey("ab27d82c-0008-4918-90f4-9e9200aaac64")]
    Ukctrl = 53,
  } // end of ReportTypeEnum
	#endregion 

  #region ShipmentStateEnum
	
	public enum ShipmentStateEnum {
    None = 0, 
		[PrimaryKey("6be32d73-52e5-47c8-9f50-9e79011f0e3e")]
    ShipmentCreated = 1, 
		[PrimaryKey("5220a0b5-1b0d-444b-a99e-9e79011f5fcc")]
    FinalisationInProgress = 2, 
		[PrimaryKey("ba389d19-f453-4d10-adaa-9e79011f884c")]
    ShipmentFinalised = 3, 
		[PrimaryKey("a58584ad-0112-42b1-8c4f-9e79011f9883")]
    ShipmentUnfinalised = 4, 
		[PrimaryKey("8065869a-cb38-42db-aff3-9e79011fa9fa")]
    ShipmentComplete = 5, 
		[PrimaryKey("5c2d379a-696a-4c35-90d1-9f4900711996")]
    ErrorInFinalisation = 6,
    // Names that the orchestration engine's workflows of other versions (199) set; written for the build, each the same row as the member it names.
    Finalised = ShipmentFinalised,
  } // end of ShipmentStateEnum
	#endregion 

  #region StatusOfExportEntryEnum
	
	/// <summary>
	/// One digit. EPG.43, status of export entry.
	/// </summary>
	public enum StatusOfExportEntryEnum {
    None = 0, 
		[PrimaryKey("a455d618-e0cd-4707-abc1-9d2900fba5b9")]
    _1 = 1, 
		[PrimaryKey("cf2b1f53-7596-4f06-92a8-9d2900fbb66e")]
    _2 = 2, 
		[PrimaryKey("1cbc04f8-470c-442d-8c30-9d2900fd840e")]
    _3 = 3, 
		[PrimaryKey("a6735d7b-68c1-4ab1-b24f-9d2900fda543")]
    _4 = 4, 
		[PrimaryKey("8b736bca-41e7-4a8b-99a7-9d2900fdc5b5")]
    _5 = 5, 
		[PrimaryKey("5f8bde41-f9e5-4fe8-a04c-9d2900fee81e")]
    _7 = 6, 
		[PrimaryKey("af652382-4cec-4208-8a85-9d2900fef656")]
    _8 = 7, 
		[PrimaryKey("5bfa107a-41c3-460a-a0a2-9d2900feff1d")]
    _9 = 8, 
		[PrimaryKey("bbcc4e19-9769-4ac2-836c-9d2900ff0822")]
    D = 9, 
		[PrimaryKey("77a1ed89-986e-4261-b531-9d2900ff112d")]
    E = 10, 
		[PrimaryKey("d117fd3c-edcb-4cc8-867e-9d2900ff1a83")]
    R = 11,
  } // end of StatusOfExportEntryEnum
	#endregion 

  #region TextMessageStatusEnum
	
	public enum TextMessageStatusEnum {
    None = 0, 
		[PrimaryKey("d6647612-fba0-40c7-8441-9c9a00d28796")]
    AwaitingSend = 1, 
		[PrimaryKey("1b5dff96-5450-47b4-95ef-9c9a00d2bde1")]
    MessageSent = 2, 
		[PrimaryKey("f4f61826-ea97-43db-990d-9c9a00d2c8b4")]
    MessageReceived = 3,
  } // end of TextMessageStatusEnum
	#endregion 

} // End of namespace CYRETIX.Sequoia.DirectDataAccess
