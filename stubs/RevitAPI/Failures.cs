// Stand-in for the Revit API's failure processing (Autodesk.Revit.DB): the accessor hands back
// the messages and the attempted resolution types it was given.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public enum FailureProcessingResult { Continue, ProceedWithCommit, ProceedWithRollBack, WaitForUserInput }

    public enum FailureResolutionType { Invalid, Default, DeleteElements, SetValue, SkipElements }

    public interface IFailuresPreprocessor
    {
        FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor);
    }

    public class FailureDefinitionId : IEquatable<FailureDefinitionId>
    {
        public FailureDefinitionId(Guid guid) { Guid = guid; }
        public Guid Guid { get; }
        public bool Equals(FailureDefinitionId other) => other is object && other.Guid == Guid;
        public override bool Equals(object obj) => Equals(obj as FailureDefinitionId);
        public override int GetHashCode() => Guid.GetHashCode();
        public static bool operator ==(FailureDefinitionId a, FailureDefinitionId b) => a is null ? b is null : a.Equals(b);
        public static bool operator !=(FailureDefinitionId a, FailureDefinitionId b) => !(a == b);
    }

    public static class BuiltInFailures
    {
        public static class FamilyFailures
        {
            /// <summary>
            /// A new Guid is drawn on every run here, unlike Revit, whose built-in failure ids stay
            /// the same from one session to the next.
            /// </summary>
            public static readonly FailureDefinitionId CannotMakeTypeCB = new FailureDefinitionId(Guid.NewGuid());
        }
    }

    public class FailureMessageAccessor
    {
        private readonly FailureDefinitionId _id;
        public FailureMessageAccessor(FailureDefinitionId id) { _id = id; }
        public FailureDefinitionId GetFailureDefinitionId() => _id;
    }

    public class FailuresAccessor
    {
        private readonly Dictionary<FailureMessageAccessor, IList<FailureResolutionType>> _messages;

        public FailuresAccessor(Dictionary<FailureMessageAccessor, IList<FailureResolutionType>> messages)
        {
            _messages = messages;
        }

        public IList<FailureMessageAccessor> GetFailureMessages() => new List<FailureMessageAccessor>(_messages.Keys);
        public IList<FailureResolutionType> GetAttemptedResolutionTypes(FailureMessageAccessor message) => _messages[message];
    }
}
