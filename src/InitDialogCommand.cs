/*
 * Builds the scripted conversations and hands each one to DialogPanel, keyed by a DialogContext
 * value for the tutorial start and end and for boss encounters, battles and defeats. A
 * conversation is an ordered array of DialogPhase, each pairing one localized line with a
 * CharacterFace, so array order is the order of lines. Line text is fetched through
 * LanguageManager.GetLanguageText while Execute runs, using keys of the form "Dialog boss 3 battle
 * 4". The sizes range from a single phase for Boss1Defeat to ten for Boss3Battle.
 */
using UnityEngine;

/// <summary>
/// Unlike InitCharactersCommand or InitShopCommand this is a plain class, not a MonoBehaviour, and
/// it reaches its registry through the static DialogPanel.Instance rather than Singleton&lt;T&gt;.
/// </summary>
public class InitDialogCommand
{
	/// <summary>
	/// Each GetLanguageText call returns text from whatever language state LanguageManager holds at
	/// that moment, and that string is what the DialogPhase receives, so this should run after
	/// InitLanguagesCommand has registered the languages. Faces vary phase by phase: TutorialStart
	/// opens on Boss1Default and ends on Boss1Mad then Boss1Default across eight phases, while
	/// Boss3Defeat uses Boss3Default for both of its phases.
	/// </summary>
	public static void Execute ()
	{
        // TUTORIAL START
        DialogPanel.Instance.RegisterDialog (
            DialogContext.TutorialStart,
            new DialogPhase[]
            {
                new DialogPhase(
                Singleton <LanguageManager>.Instance.GetLanguageText("Dialog tutorial start 1"),
                    CharacterFace.Boss1Default
                ),
                new DialogPhase(
                    Singleton <LanguageManager>.Instance.GetLanguageText("Dialog tutorial start 2"),
                    CharacterFace.MessiDefault
                ),
                new DialogPhase(
                    Singleton <LanguageManager>.Instance.GetLanguageText("Dialog tutorial start 3"),
                    CharacterFace.Boss1Happy
                ),
                new DialogPhase(
                    Singleton <LanguageManager>.Instance.GetLanguageText("Dialog tutorial start 4"),
                    CharacterFace.MessiDefault
                ),
                new DialogPhase(
                    Singleton <LanguageManager>.Instance.GetLanguageText("Dialog tutorial start 5"),
                    CharacterFace.Boss1Default
                ),
                new DialogPhase(
                    Singleton <LanguageManager>.Instance.GetLanguageText("Dialog tutorial start 6"),
                    CharacterFace.MessiHappy
                ),
                new DialogPhase(
                    Singleton <LanguageManager>.Instance.GetLanguageText("Dialog tutorial start 7"),
                    CharacterFace.Boss1Mad
                ),
                new DialogPhase(
                    Singleton <LanguageManager>.Instance.GetLanguageText("Dialog tutorial start 8"),
                    CharacterFace.Boss1Default
                )
            }
        );

        // TUTORIAL END
        DialogPanel.Instance.RegisterDialog (
            DialogContext.TutorialEnd,
            new DialogPhase[]
            {
                new DialogPhase(
                    Singleton <LanguageManager>.Instance.GetLanguageText("Dialog tutorial end 1"),
                    CharacterFace.Boss1Default
                ),
                 new DialogPhase(
                    Singleton <LanguageManager>.Instance.GetLanguageText("Dialog tutorial end 2"),
                    CharacterFace.MessiDefault
                )
            }
        );

        // BOSS 1

        // BOSS 1 BATTLE
        DialogPanel.Instance.RegisterDialog (
            DialogContext.Boss1Battle,
            new DialogPhase[]
            {
                new DialogPhase(
                    Singleton <LanguageManager>.Instance.GetLanguageText("Dialog boss 1 battle 1"),
                    CharacterFace.Boss1Surprised
                ),
                new DialogPhase(
                    Singleton <LanguageManager>.Instance.GetLanguageText("Dialog boss 1 battle 2"),
                    CharacterFace.MessiHappy
                ),
                 new DialogPhase(
                    Singleton <LanguageManager>.Instance.GetLanguageText("Dialog boss 1 battle 3"),
                    CharacterFace.Boss1Mad
                ),
                 new DialogPhase(
                    Singleton <LanguageManager>.Instance.GetLanguageText("Dialog boss 1 battle 4"),
                    CharacterFace.Boss1Happy
                ),
                 new DialogPhase(
                    Singleton <LanguageManager>.Instance.GetLanguageText("Dialog boss 1 battle 5"),
                    CharacterFace.MessiDefault
                )
            }
        );

        // BOSS 1 DEFEAT
        DialogPanel.Instance.RegisterDialog (
            DialogContext.Boss1Defeat,
            new DialogPhase[]
            {
                new DialogPhase(
                    Singleton <LanguageManager>.Instance.GetLanguageText("Dialog boss 1 defeat 1"),
                    CharacterFace.Boss1Sad
                )
            }
        );

        // -----------------------------------------------------------------------------------------------
        // BOSS 2

        // BOSS 2 ENCOUNTER
        DialogPanel.Instance.RegisterDialog (
            DialogContext.Boss2Encounter,
            new DialogPhase[]
		    {
                new DialogPhase(
                    Singleton <LanguageManager>.Instance.GetLanguageText("Dialog boss 2 encounter 1"),
                    CharacterFace.Boss2Default
                ),
                new DialogPhase(
                    Singleton <LanguageManager>.Instance.GetLanguageText("Dialog boss 2 encounter 2"),
                    CharacterFace.Boss2Mad
                ),
                new DialogPhase(
                    Singleton <LanguageManager>.Instance.GetLanguageText("Dialog boss 2 encounter 3"),
                    CharacterFace.MessiDefault
                ),
                new DialogPhase(
                    Singleton <LanguageManager>.Instance.GetLanguageText("Dialog boss 2 encounter 4"),
                    CharacterFace.Boss2Happy
                ),
                new DialogPhase(
                    Singleton <LanguageManager>.Instance.GetLanguageText("Dialog boss 2 encounter 5"),
                    CharacterFace.MessiDefault
                )
            }
        );

        // BOSS 2 BATTLE
        DialogPanel.Instance.RegisterDialog (
            DialogContext.Boss2Battle,
            new DialogPhase[]
            {
                new DialogPhase(
                    Singleton <LanguageManager>.Instance.GetLanguageText("Dialog boss 2 battle 1"),
                    CharacterFace.Boss2Surprised
                ),
                new DialogPhase(
                    Singleton <LanguageManager>.Instance.GetLanguageText("Dialog boss 2 battle 2"),
                    CharacterFace.MessiHappy
                ),
                 new DialogPhase(
                    Singleton <LanguageManager>.Instance.GetLanguageText("Dialog boss 2 battle 3"),
                    CharacterFace.Boss2Mad
                ),
                 new DialogPhase(
                    Singleton <LanguageManager>.Instance.GetLanguageText("Dialog boss 2 battle 4"),
                    CharacterFace.MessiSurprised
                )
            }
        );

		// -----------------------------------------------------------------------------------------------
		// BOSS 3

		// BOSS 3 ENCOUNTER
		DialogPanel.Instance.RegisterDialog (
			DialogContext.Boss3Encounter,
			new DialogPhase[]
			{
				new DialogPhase(
					Singleton <LanguageManager>.Instance.GetLanguageText("Dialog boss 3 encounter 1"),
					CharacterFace.Boss3Mad
				),
				new DialogPhase(
					Singleton <LanguageManager>.Instance.GetLanguageText("Dialog boss 3 encounter 2"),
					CharacterFace.MessiDefault
				),
				new DialogPhase(
					Singleton <LanguageManager>.Instance.GetLanguageText("Dialog boss 3 encounter 3"),
					CharacterFace.Boss3Happy
				),
				new DialogPhase(
					Singleton <LanguageManager>.Instance.GetLanguageText("Dialog boss 3 encounter 4"),
					CharacterFace.MessiDefault
				),
				new DialogPhase(
					Singleton <LanguageManager>.Instance.GetLanguageText("Dialog boss 3 encounter 5"),
					CharacterFace.Boss3Default
				)
			}
		);

		// BOSS 3 BATTLE
		DialogPanel.Instance.RegisterDialog (
			DialogContext.Boss3Battle,
			new DialogPhase[]
			{
				new DialogPhase(
					Singleton <LanguageManager>.Instance.GetLanguageText("Dialog boss 3 battle 1"),
					CharacterFace.Boss3Surprised
				),
				new DialogPhase(
					Singleton <LanguageManager>.Instance.GetLanguageText("Dialog boss 3 battle 2"),
					CharacterFace.MessiDefault
				),
				new DialogPhase(
					Singleton <LanguageManager>.Instance.GetLanguageText("Dialog boss 3 battle 3"),
					CharacterFace.Boss3Happy
				),
				new DialogPhase(
					Singleton <LanguageManager>.Instance.GetLanguageText("Dialog boss 3 battle 4"),
					CharacterFace.MessiSad
				),
				new DialogPhase(
					Singleton <LanguageManager>.Instance.GetLanguageText("Dialog boss 3 battle 5"),
					CharacterFace.Boss3Default
				),
				new DialogPhase(
					Singleton <LanguageManager>.Instance.GetLanguageText("Dialog boss 3 battle 6"),
					CharacterFace.Boss3Happy
				),
				new DialogPhase(
					Singleton <LanguageManager>.Instance.GetLanguageText("Dialog boss 3 battle 7"),
					CharacterFace.MessiSurprised
				),
				new DialogPhase(
					Singleton <LanguageManager>.Instance.GetLanguageText("Dialog boss 3 battle 8"),
					CharacterFace.Boss3Default
				),
				new DialogPhase(
					Singleton <LanguageManager>.Instance.GetLanguageText("Dialog boss 3 battle 9"),
					CharacterFace.Boss3Sad
				),
				new DialogPhase(
					Singleton <LanguageManager>.Instance.GetLanguageText("Dialog boss 3 battle 10"),
					CharacterFace.MessiDefault
				)
			}
		);

        // BOSS 3 DEFEAT
        DialogPanel.Instance.RegisterDialog (
            DialogContext.Boss3Defeat,
            new DialogPhase[]
            {
                new DialogPhase(
                    Singleton <LanguageManager>.Instance.GetLanguageText("Dialog boss 3 defeat 1"),
                    CharacterFace.Boss3Default
                ),
                new DialogPhase(
                    Singleton <LanguageManager>.Instance.GetLanguageText("Dialog boss 3 defeat 2"),
                    CharacterFace.Boss3Default
                )
            }
        );
	}
}
