/*
 * Declares the source of predictive text suggestions. SetupForPredictiveText gives it a display
 * column, a maximum length and a function that maps typed text to matching entities.
 * QueryForSuggestionList asks for suggestions, either with explicit text or without. The masking
 * and validating callbacks each test a string and return a bool.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.PredictiveText
{
    using System;
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Common.Domain.Entities;

    public interface ISequoiaEntityPredictiveTextProvider
    {
        Func<string, bool> MaskingCallback { get; }

        Func<string, bool> ValidatingCallback { get; }

        void SetupForPredictiveText(string displayColumnName, int maxLength, Func<string, IEnumerable<ISequoiaEntity>> entitiesProvider);

        void TearDown();

        void ManageControl(object control);

        void SetInteractiveMaskingCallback(Func<string, bool> maskingCallback);

        void SetValidatingCallback(Func<string, bool> validatingCallback);

        void QueryForSuggestionList(string queryText);

        void QueryForSuggestionList();
    }
}
