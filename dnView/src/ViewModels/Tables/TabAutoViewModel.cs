/*
 * Init prepares the auto-enterprise tab by assigning, in order, the inherited Window, Table and
 * ViewControls properties. The "koauto" key is shared by the table, its single column and the
 * single view control, so renaming it means changing all three places together. The parameter is
 * accepted but not read.
 */
using dnModel = solvaFen.Models;
using System.Collections.Generic;
using solvaFen.ViewModels;

namespace dnView.ViewModels.Tables
{
    /// <summary>
    /// Modèle de vue pour le tableau. Initialise le titre, les colonnes et les contrôles de l'onglet des autoentreprises
    /// </summary>
    public sealed class TabAutoViewModel : BaseTabViewModel
    {
        /// <summary>
        /// Prépare la fenêtre des auto-entreprises : colonne (koauto)
        /// </summary>
        public override void Init(object parameter)
        {
            // The window is keyed "tabauto" and takes its title from the localized resources, so
            // the caption follows the resource culture in use.
            Window = new dnModel.WindowModel(
                "tabauto"
                , dnI18n.Properties.Resources._twttabauto
                , ""
                , ""
                , ""
                , true
                , true
                , true
                );
            // One column only, using WPF Stretch alignment to fill the cell width, with no control
            // type and no card content type.
            Table = new dnModel.TableModel(
                "koauto"
                , ""
                )
            {
                Columns = new List<dnModel.TableColumnModel>
                {
                    new dnModel.TableColumnModel(
                        "koauto"
                        , ""
                        , solvaFen.Enums.ControlTypeCode.None
                        , System.Windows.HorizontalAlignment.Stretch
                        , true
                        , ""
                        , ""
                        , true
                        , ""
                        , ""
                        , false
                        , true
                        , true
                        , false
                        , false
                        , false
                        , false
                        , ""
                        , null
                        , null
                        , solvaFen.Enums.CardContentTypeCode.None
                        , ""
                        )
                }
            };
            // Each Init call replaces the whole list, dropping any controls assigned before.
            ViewControls = new System.Collections.Generic.List<dnModel.ControlModel>()
                {
                    new dnModel.ControlModel("koauto", solvaFen.Enums.ControlTypeCode.None)
                };
        }
    }
}
