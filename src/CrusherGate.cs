/*
 * Each time the gate is enabled, picks one of eight timing patterns at random and hands it to its
 * three crushers. Every pattern shares one instruction list (wait, shake, slam down, hold, rise)
 * and differs only in the start offset each crusher gets. The crushers therefore run the same loop
 * staggered in time. SetPattern writes instructions and offsets, waits a frame, then enables all
 * three.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class CrusherGate : MonoBehaviour
{
    [SerializeField]
    private Crusher _leftCrusher;
    [SerializeField]
    private Crusher _centerCrusher;
    [SerializeField]
    private Crusher _rightCrusher;

    /// <summary>
    /// Each entry pairs the instruction list with offsets for the left, center and right crusher,
    /// in that order.
    /// </summary>
    private List<Pair<List<Crusher.Instruction>, float[]>> _patterns;

    private void InitializeCrusherPatterns()
    {
        _patterns = new List<Pair<List<Crusher.Instruction>, float[]>>();

        List<Crusher.Instruction> instructions = new List<Crusher.Instruction>()
        {
            new Crusher.Instruction(Crusher.State.Wait, 2.0f, false),
            new Crusher.Instruction(Crusher.State.Wait, 1.0f, true),
            new Crusher.Instruction(Crusher.State.Down, 0.2f, true),
            new Crusher.Instruction(Crusher.State.Wait, 0.8f, false),
            new Crusher.Instruction(Crusher.State.Up, 0.5f, false)
        };

        // The durations sum to 4.5 s, giving offsets of 0, 1.5 and 3.0 (thirds of the loop) and
        // 2.25 (half).
        float totalDuration = instructions.Sum(instruction => instruction.duration);

        float leftOffset = 0.0f;
        float centerOffset = totalDuration / 3;
        float rightOffset = totalDuration / 1.5f;

        float unsyncedOffset = totalDuration / 2;

        // The first six entries are every ordering of the three thirds, so the crushers slam a
        // third of a loop apart. The last two set the outer pair against a center crusher half a
        // loop away.
        _patterns.Add(new Pair<List<Crusher.Instruction>, float[]>(instructions, new float[] { leftOffset, centerOffset, rightOffset }));
        _patterns.Add(new Pair<List<Crusher.Instruction>, float[]>(instructions, new float[] { leftOffset, rightOffset, centerOffset }));
        _patterns.Add(new Pair<List<Crusher.Instruction>, float[]>(instructions, new float[] { centerOffset, leftOffset, rightOffset }));
        _patterns.Add(new Pair<List<Crusher.Instruction>, float[]>(instructions, new float[] { centerOffset, rightOffset, leftOffset }));
        _patterns.Add(new Pair<List<Crusher.Instruction>, float[]>(instructions, new float[] { rightOffset, leftOffset, centerOffset }));
        _patterns.Add(new Pair<List<Crusher.Instruction>, float[]>(instructions, new float[] { rightOffset, centerOffset, leftOffset }));
        _patterns.Add(new Pair<List<Crusher.Instruction>, float[]>(instructions, new float[] { leftOffset, unsyncedOffset, leftOffset }));
        _patterns.Add(new Pair<List<Crusher.Instruction>, float[]>(instructions, new float[] { unsyncedOffset, leftOffset, unsyncedOffset }));
    }

	void Awake()
    {
        InitializeCrusherPatterns();
    }

    /// <summary>
    /// Awake always runs before OnEnable, so _patterns exists here.
    /// </summary>
    void OnEnable()
    {
        StartCoroutine(SetPattern(_patterns[Random.Range(0, _patterns.Count)]));
    }

    private IEnumerator SetPattern(Pair<List<Crusher.Instruction>, float[]> pattern)
    {
        // If any crusher reference is unset, none is configured or enabled.
        if (_leftCrusher && _centerCrusher && _rightCrusher)
        {
            _leftCrusher.Instructions = pattern.first;
            _centerCrusher.Instructions = pattern.first;
            _rightCrusher.Instructions = pattern.first;

            _leftCrusher.PatternOffset = pattern.second[0];
            _centerCrusher.PatternOffset = pattern.second[1];
            _rightCrusher.PatternOffset = pattern.second[2];

            // Defers Enable to the next frame, after this frame's activation callbacks, so a
            // crusher's Awake, which ends by disabling it, cannot run after Enable.
            yield return null;

            _leftCrusher.Enable();
            _centerCrusher.Enable();
            _rightCrusher.Enable();
        }
    }
}
