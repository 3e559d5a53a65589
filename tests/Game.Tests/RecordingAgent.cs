/*
 * A behaviour tree agent for tests. It resolves each ticked node id to an action or decorator
 * name, records it along with any string parameter, and answers conditions from its public flags.
 * Run clears the record, ticks a tree a given number of times and returns a copy of what was
 * called. InOrder then checks that the expected names appear in sequence. SelectTopPriority
 * rotates through priority outputs on each call, so successive ticks reach different branches.
 */
using System;
using System.Collections.Generic;
using Behave.Runtime;
using UnityEngine;
using Xunit;

/// <summary>A tree agent that records each action and decorator the tree ticks and answers the conditions from its fields.</summary>
public class RecordingAgent : BABehaviourLibrary_BehaviourImpl
{
    /// <summary>
    /// Calls holds the names from the current Run only, because Run clears it first.
    /// </summary>
    public readonly List<string> Calls = new List<string>();
    public bool Alive = true, InRange, Flying, Random;
    int priority;

    public static RecordingAgent Create() { return new GameObject("Mob").AddComponent<RecordingAgent>(); }

    public override BehaveResult Tick(Tree sender)
    {
        Type actions = sender.LibraryActions;
        // An id that is not defined in the tree's actions enum is looked up in the DecoratorType
        // enum nested in the same declaring type.
        string name = Enum.IsDefined(actions, sender.ActiveID) ? Enum.GetName(actions, sender.ActiveID)
            : Enum.GetName(actions.DeclaringType.GetNestedType("DecoratorType"), sender.ActiveID);
        // A node with a string parameter is recorded with a colon, for example StartAnimation:run.
        // Other nodes are recorded by bare name.
        Calls.Add(sender.ActiveStringParameter.Length > 0 ? name + ":" + sender.ActiveStringParameter : name);
        switch (name)
        {
            case "Fly": Flying = true; break;
            case "StopFlying": Flying = false; break;
            // Running keeps a decorator's child active, and Failure ends that branch. Setting
            // Alive to false is therefore what sends the trees into their death sequence.
            case "WhileAlive": return Alive ? BehaveResult.Running : BehaveResult.Failure;
            case "WhileTargetNotInRange": case "WhileNotAngry": return InRange ? BehaveResult.Failure : BehaveResult.Running;
            case "WhileTargetInRange": case "WhileAngry": return InRange ? BehaveResult.Running : BehaveResult.Failure;
            case "WhileNotCreative": case "WhileHealth": case "WhileTargetIsPlayer": return BehaveResult.Running;
            case "WhileNotHealth": case "WhileTargetIsMob": return BehaveResult.Failure;
            case "Duration": return sender.TickInit ? BehaveResult.Running : BehaveResult.Failure; // its child runs once
            case "IfRandom": return Random ? BehaveResult.Success : BehaveResult.Failure;
            case "IfFlying": return Flying ? BehaveResult.Success : BehaveResult.Failure;
            case "IfNotFlying": return Flying ? BehaveResult.Failure : BehaveResult.Success;
        }
        // Every other name, including Fly and StopFlying after they update Flying, reports
        // Success.
        return BehaveResult.Success;
    }

    // Takes the priority outputs in turn, so a wander shows both its branches.
    public override int SelectTopPriority(Tree sender, params int[] IDs) { return IDs[priority++ % IDs.Length]; }

    /// <summary>Ticks the tree and returns what it called meanwhile.</summary>
    public List<string> Run(Tree tree, int ticks)
    {
        // The returned list is a copy, so a later Run clearing Calls does not empty a result a
        // test still holds.
        Calls.Clear();
        for (int i = 0; i < ticks; i++) tree.Tick();
        return new List<string>(Calls);
    }

    public static void InOrder(List<string> calls, params string[] names)
    {
        int at = 0;
        foreach (string name in names)
        {
            // Each search starts at the index where the previous name was found, so each name must
            // occur at or after that position. A name missing from that point on fails with the
            // whole call list in the message.
            at = calls.IndexOf(name, at);
            Assert.True(at >= 0, name + " missing in order from: " + string.Join(" ", calls));
        }
    }
}
