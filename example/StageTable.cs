using System.Collections.Generic;
using UnityEngine;

namespace Example
{
    public static partial class Scenes
    {
        // The Inspector data of the stage lists, in its plainest form: four stages, repeated so that
        // every stage index 1..300 is playable. There is no art: each image is a blank sprite.
        static readonly (enumTypeOfStage type, string word01, string word02, string word03)[] stageTable =
        {
            (enumTypeOfStage.RELATIVE, "ΗΛΙΟΣ", "ΘΑΛΑΣΣΑ", "ΑΜΜΟΣ"),
            (enumTypeOfStage.OBSERVE, "ΣΠΙΤΙ", "ΠΟΡΤΑ", "ΠΑΡΑΘΥΡΟ"),
            (enumTypeOfStage.RELATIVE, "ΒΙΒΛΙΟ", "ΣΧΟΛΕΙΟ", "ΔΑΣΚΑΛΟΣ"),
            (enumTypeOfStage.OBSERVE, "ΔΕΝΤΡΟ", "ΦΥΛΛΟ", "ΚΛΑΔΙ"),
        };

        const int totalStages = 300;

        const string extraLetters = "ΚΜΝΠΡΤΕΥΧΦΓΔΒΖΞΨΩΘ";

        // Bank entry i is taken from slot order[i] of (the word's letters, then the extras), so the
        // bank never spells the word.
        static readonly int[] bankOrder = { 7, 2, 10, 0, 5, 11, 3, 8, 1, 6, 9, 4 };

        static class_StageCharacteristics Stage(int indexOfStage)
        {
            var row = stageTable[(indexOfStage - 1) % stageTable.Length];
            return new class_StageCharacteristics("Stage " + indexOfStage, indexOfStage, row.type, row.word01, row.word02, row.word03,
                Bank(row.word01), Bank(row.word02), Bank(row.word03), new Sprite { name = "StageImage" + indexOfStage });
        }

        static class_BankLetters[] Bank(string word)
        {
            List<class_BankLetters> slots = new List<class_BankLetters>();
            for (int i = 0; i < word.Length; i++)
                slots.Add(new class_BankLetters { letterCharacter = word[i], indexOfLetterInWord = i + 1 });
            foreach (char extra in extraLetters)
                if (slots.Count < bankOrder.Length && word.IndexOf(extra) < 0)
                    slots.Add(new class_BankLetters { letterCharacter = extra, indexOfLetterInWord = -1 });
            class_BankLetters[] bank = new class_BankLetters[bankOrder.Length];
            for (int i = 0; i < bank.Length; i++) bank[i] = slots[bankOrder[i]];
            return bank;
        }

        static List<class_StageCharacteristics> Stages(int first, int last)
        {
            List<class_StageCharacteristics> stages = new List<class_StageCharacteristics>();
            for (int i = first; i <= last; i++) stages.Add(Stage(i));
            return stages;
        }

        static void BuildStageTable()
        {
            Root<scrUNDEAD_CharacteristicsPerStage>(
                "scriptStageCharacteristics_001_040", Root<scrStagesWithCharacteristics_001_040>("listOfCharacteristicsPerStage_001_040", Stages(1, 40)),
                "scriptStageCharacteristics_041_080", Root<scrStagesWithCharacteristics_041_080>("listOfCharacteristicsPerStage_041_080", Stages(41, 80)),
                "scriptStageCharacteristics_081_120", Root<scrStagesWithCharacteristics_081_120>("listOfCharacteristicsPerStage_081_120", Stages(81, 120)),
                "scriptStageCharacteristics_121_160", Root<scrStagesWithCharacteristics_121_160>("listOfCharacteristicsPerStage_121_160", Stages(121, 160)),
                "scriptStageCharacteristics_161_200", Root<scrStagesWithCharacteristics_161_200>("listOfCharacteristicsPerStage_161_200", Stages(161, 200)),
                "scriptStageCharacteristics_201_240", Root<scrStagesWithCharacteristics_201_240>("listOfCharacteristicsPerStage_201_240", Stages(201, 240)),
                "scriptStageCharacteristics_241_280", Root<scrStagesWithCharacteristics_241_280>("listOfCharacteristicsPerStage_241_280", Stages(241, 280)),
                "scriptStageCharacteristics_281_300", Root<scrStagesWithCharacteristics_281_300>("listOfCharacteristicsPerStage_281_300", Stages(281, 300)));
        }
    }
}
