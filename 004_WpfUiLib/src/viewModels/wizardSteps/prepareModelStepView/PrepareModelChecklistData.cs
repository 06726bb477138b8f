/*
 * Builds the fixed model-preparation checklist: five sections holding twelve items in total,
 * numbered 1 to 12 in their titles. Only the first section starts expanded, while every item is
 * created with isExpanded set to true. All content is literal text held inside BuildSections, and
 * the class keeps no state between calls.
 */
using System.Collections.Generic;
using WpfUiLib.views.wizardSteps.prepareModelStepView.notes;

namespace WpfUiLib.viewModels.wizardSteps.prepareModelStepView
{
    /// <summary>
    /// Static with no fields, so every call works only from the literals below.
    /// </summary>
    public static class PrepareModelChecklistData
    {
        /// <summary>
        /// Works as an iterator, so nothing is built until enumeration starts, and each section is
        /// built only when the enumerator reaches it. Each new enumeration builds fresh section
        /// view models, item view models and a note view, so a caller that needs stable instances
        /// must enumerate once and keep the result. Sections come out in the order written, and the
        /// item numbers in the titles run on across sections. Inserting, removing or moving an item
        /// therefore means renumbering every title after it.
        /// </summary>
        public static IEnumerable<ChecklistSectionViewModel> BuildSections()
        {
            // The automationId feeds the section's AutomationIdPrefix, here giving
            // "ChecklistSection_RoomsAndSpaces", so changing it changes that prefix. This is the
            // only section given a section-level note, a view object passed where a NoteContent is
            // expected. It is also the only section that passes isExpanded as true; the other
            // sections start collapsed.
            yield return new ChecklistSectionViewModel(
                automationId: "RoomsAndSpaces",
                title: "Rooms and spaces",
                note: new RoomsAndSpacesNoteView(),
                isExpanded: true,
                items: new[]
                {
                    new ChecklistItemViewModel(
                        "AreasFullyEnclosed",
                        "1. Every area you want in the energy model is fully enclosed.",
                        "Look for walls that stop short of the floor or ceiling above, and for internal partitions that do not quite meet. Close the gap in the model rather than patching over it.",
                        "An enclosed volume is what gets recognised. A gap in the boundary lets one area leak into the next or leaves it out altogether.",
                        isExpanded: true),

                    new ChecklistItemViewModel(
                        "RoomsAndSpacesPlacedAndNamed",
                        "2. You have placed and named the rooms or spaces you care about.",
                        "Give each one a name or number that is unique across the whole model. A prefix for each level works well, for example \"L00: Meeting Room\" and \"L01: Meeting Room\".",
                        "Anything you leave out will still be picked up, but with a generic name. Placing and naming them yourself is how you keep control of what appears in your results.",
                        isExpanded: true),

                    new ChecklistItemViewModel(
                        "RoomsAndSpacesFreeOfWarnings",
                        "3. Any rooms or spaces you placed yourself are free of Revit warnings.",
                        "Fix the boundary, then place it again. The fill should flood the whole area right up to its edges.",
                        "Revit tells you when a room is not in a properly enclosed region, and that room will not give you the volume you expect.",
                        isExpanded: true),

                    new ChecklistItemViewModel(
                        "SeparationLinesUsedDeliberately",
                        "4. Separation lines are used deliberately.",
                        "Use them to split open-plan areas into the zones you want to see results for. Avoid drawing one along a wall that is already there, as it repeats a boundary you already have.",
                        "A separation line is a real boundary as far as the model is concerned. Anything you draw becomes a surface.",
                        isExpanded: true),
                }
            );

            // Passes no note and no isExpanded argument, so this section gets the constructor
            // defaults: no note, and collapsed. Item 8's hint points back to "the two options
            // mentioned above for protruding walls", so item 7 has to stay directly before it for
            // that wording to make sense.
            yield return new ChecklistSectionViewModel(
                automationId: "RoomBounding",
                title: "Room bounding",
                items: new[]
                {
                    new ChecklistItemViewModel(
                        "ChooseMainRoomBoundingElements",
                        "5. You have chosen your main room-bounding elements.",
                        "Aim for a single external wall type, a single internal partition type where you can, and a single floor, ceiling or roof type, all with Room Bounding ticked.",
                        "These are the elements that define the shape of every volume. Deciding at the start saves reworking later.",
                        isExpanded: true),

                    new ChecklistItemViewModel(
                        "DesignIntentElementsNotBounding",
                        "6. Elements that only show design intent have Room Bounding switched off.",
                        "Untick Room Bounding on toilet cubicle partitions, low sills, half-height partitions such as a printer bay, and the extra detail on a thickened wall. Leave the element in the model for the drawings.",
                        "Every room-bounding element adds surfaces. Extra surfaces slow the simulation down and make results harder to read.",
                        isExpanded: true),

                    new ChecklistItemViewModel(
                        "ProtrudingWallsHandled",
                        "7. Walls that protrude into a room, or sit in the middle of one, are handled.",
                        "Either untick Room Bounding so the area is absorbed into the main space or split the area into separate rooms on purpose.",
                        "A wall pushing into a room breaks the volume into awkward shapes that add little to the energy model.",
                        isExpanded: true),

                    new ChecklistItemViewModel(
                        "StructuralColumnsHandled",
                        "8. Structural columns are handled the same way.",
                        "Use whichever of the two options mentioned above for protruding walls that suits the space.",
                        "Columns cause the same unwanted shapes as protruding walls.",
                        isExpanded: true),
                }
            );

            // Item 10's hint sends the reader to the Final check section "at the end of this
            // list", so that section has to stay last for the text to remain true.
            yield return new ChecklistSectionViewModel(
                automationId: "LevelsAndHeights",
                title: "Levels and heights",
                items: new[]
                {
                    new ChecklistItemViewModel(
                        "TiedToLevelsZeroOffset",
                        "9. Rooms and spaces are tied to levels, with the offset set to zero.",
                        "Set the upper limit to the next level above and the offset to zero. Volumes tied to levels also adjust themselves when floor heights change.",
                        "Offsets are the usual cause of volumes overlapping each other or floating above the floor.",
                        isExpanded: true),

                    new ChecklistItemViewModel(
                        "BuildOrderShellFirst",
                        "10. Build the model in this order: shell first, then levels, then partitions, then openings.",
                        "If you are starting a new model, work outside in and drop a test room in as you go. If the model is already built, go straight to the Final check section at the end of this list.",
                        "A gap is far easier to find in a simple model than in a finished one.",
                        isExpanded: true),
                }
            );

            // Holds the only item given an item-level note. The note is passed as a plain string
            // through the named note argument, unlike the section note above, which is a view
            // object.
            yield return new ChecklistSectionViewModel(
                automationId: "CeilingsAndVoids",
                title: "Ceilings and voids",
                items: new[]
                {
                    new ChecklistItemViewModel(
                        "AgreementOnCeilingVoids",
                        "11. Agreement whether ceiling voids are included.",
                        "Agree early who accounts for voids and at what stage. If you are leaving them out, make sure ceiling elements are not room bounding.",
                        "If nobody decides, voids get missed and large gaps appear between floors, or are added when not required in the energy model.",
                        note: "If you are unsure, IXRARIX Sync has built in capabilities to recognise voids, so you can try it first and later decide if you would prefer a different approach.",
                        isExpanded: true),
                }
            );

            // The last section yielded. Its single item brings the total to twelve, which is the
            // TotalItems a consumer summing these sections will see.
            yield return new ChecklistSectionViewModel(
                automationId: "FinalCheck",
                title: "Final check",
                items: new[]
                {
                    new ChecklistItemViewModel(
                        "CheckedInSectionView",
                        "12. You have checked the model in a section view with room or space fill switched on.",
                        "Cut a section through the building and turn the fill on. Look for volumes that stop short of a level, overlap the one above, or are missing entirely.",
                        "This is the quickest way to see what will transfer, rather than what you think is there.",
                        isExpanded: true),
                }
            );
        }
    }
}
