/*
 * Configures a tab for the KOSAMMPR table, whose edit form groups a file field with a play button,
 * and handles that button. Init sets the window, four grid columns and the controls, and two
 * settings read from ExeStart.DDve decide which extra fields appear. ButtonCommand_Execute plays
 * the file named in the current row's kspwave field when it is a .wav file, and passes every other
 * command to the base class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Media;
using System.Windows;
using pelveRel;
using dnI18n.Properties;
using zaldeTra;
using solvaFen.Enums;
using solvaFen.Models;

namespace dnView.ViewModels.Tables
{
    public sealed class TabSammprViewModel : BaseTabViewModel
    {
        #region Methods

        public override void Init(object parameter)
        {
            Window
                = new WindowModel("TABSAMMPR",
                    Resources._twtkosammpr, "", Resources._tgbeintrag, "");

            Table
                = new TableModel("KOSAMMPR")
                {
                    Columns
                        = new List<TableColumnModel>
                        {
                            new TableColumnModel("kspid"),
                            new TableColumnModel("kspben"),
                            new TableColumnModel("kspstand"),
                            new TableColumnModel("kspwave"),
                        }
                };

            var lists
                = new List<ControlModel>
                {
                    new ControlModel("kspid", isKey: true),
                    new ControlModel("kspben"),
                    new ControlModel("kspstand"),
                    new ControlModel("PanelSignal", type: ControlTypeCode.Group,
                        controls: new List<ControlModel>
                        {
                            new ControlModel("kspwave", type: ControlTypeCode.File, size: ControlSizeCode.Large),
                            new ControlModel("btnPlaySignal", type: ControlTypeCode.Button, key: "Abspielen", content: "Abspielen"),
                        }),
                    new ControlModel("ksvkomml", isVisible: ExeStart.DDve._ve1353dssammKommissionierliste <= 1),
                };

            ViewControls = lists;

            // Index 4 is just before ksvkomml, so ksstatk lands right after the signal panel;
            // Insert changes the same list that was just assigned to ViewControls.
            if (ExeStart.DDve._ve1334Logistikschnittstelle.In(2, 6))
                ViewControls.Insert(4, new ControlModel("ksstatk"));
        }

        #endregion

        #region Events

        protected override void ButtonCommand_Execute(object parameter)
        {
            var para = parameter as string;

            // Matches the key given to btnPlaySignal above; every other parameter goes to the base
            // handler.
            if (para == "Abspielen")
            {
                // A blank path, or one not ending in .wav in any letter case, is ignored without
                // any message.
                if (!string.IsNullOrWhiteSpace(CurrentRow.Field<string>("kspwave"))
                    && CurrentRow.Field<string>("kspwave").ToLower().EndsWith(".wav"))
                {
                    try
                    {
                        var soundPlayer = new SoundPlayer(CurrentRow.Field<string>("kspwave"));

                        // Load reads the whole file first, so a missing or invalid file throws
                        // here and is logged and shown as a warning by the catch below.
                        soundPlayer.Load();

                        soundPlayer.Play();
                    }
                    catch (Exception ex)
                    {
                        Logger<TabSammprViewModel>.Error(ex);

                        Dialog.Warning = ex.Message;
                    }
                }
            }
            else
            {
                base.ButtonCommand_Execute(parameter);
            }
        }

        #endregion
    }
}
