using CYRETIX.Sequoia.Common.AopPatterns.Aspects;
using PostSharp.Extensibility;

// -----------------------------------------------------------------------
// <summary>
//   Centrally maintains of all the PostSharp multicasting to keep it organized
// </summary>
// -----------------------------------------------------------------------

[assembly: SetDirtyFlag(AttributeTargetAssemblies = "CYRETIX.Sequoia.Client.Core", AttributeTargetTypes = "CYRETIX.Sequoia.Client.Core.QuasalixSupervisingOfficeEditor.QuasalixSupervisingOfficeViewObjectImpl", AttributeTargetMemberAttributes = MulticastAttributes.Instance | MulticastAttributes.Public, AttributeTargetElements = MulticastTargets.Method)]
[assembly: SequoiaEntityPropertyMapper(AttributeTargetAssemblies = "CYRETIX.Sequoia.Client.Core", AttributeTargetTypes = "CYRETIX.Sequoia.Client.Core.QuasalixSupervisingOfficeEditor.QuasalixSupervisingOfficeViewObject", AttributeTargetMemberAttributes = MulticastAttributes.Instance | MulticastAttributes.Public, AttributeTargetElements = MulticastTargets.Method)]
