/*
 * Builds the list of regulation rows shown for a flight. It picks the commercial set when the
 * shared FlyNowVMV2 reports a commercial flight, and otherwise the recreational set followed by
 * the European-rules section. The constructor subscribes to the flight view model's
 * PropertyChanged, so a change of CommercialFlight re-announces RegulationsToDisplay and bound
 * views fetch a fresh list. Every list and row property is expression-bodied, so each read
 * constructs new objects from the text resources instead of returning cached ones.
 * RegulationsWithLinks is the row type, and its computed members turn Indent and the heading flags
 * into bullet glyphs, left margins and display-mode flags.
 */
using System;
using System.Collections.Generic;
using AA.Guardian.Common.ViewModels;
using BRALEVO.TextResources;
using Xamarin.Forms;

namespace BRALEVO.Common.ViewModels
{
    /// <summary>
    /// Holds no state of its own beyond the FlyNowVM reference. The displayed list therefore
    /// depends only on FlyNowVM.CommercialFlight at the moment it is read.
    /// </summary>
    public class BralevoRegulationsVM : NotifyPropertyChangedBase
    {
        /// <summary>
        /// Set once in the constructor and never replaced, so the subscription made there always
        /// refers to this same instance.
        /// </summary>
        public FlyNowVMV2 FlyNowVM { get; }

        /// <summary>
        /// A null flyNowVM is stored and then dereferenced on the next line, which throws
        /// NullReferenceException during construction.
        /// </summary>
        public BralevoRegulationsVM(FlyNowVMV2 flyNowVM)
        {
            FlyNowVM = flyNowVM;
            // This class never detaches the handler. Because the lambda captures this instance,
            // flyNowVM keeps it reachable for as long as flyNowVM itself is reachable.
            FlyNowVM.PropertyChanged += (sender, args) =>
                                                {
                                                    // Only a change to CommercialFlight is forwarded.
                                                    // Notifications for any other property are ignored,
                                                    // including ones whose property name is null or
                                                    // empty.
                                                    if (args.PropertyName == nameof(FlyNowVMV2.CommercialFlight))
                                                    {
                                                        OnPropChanged(nameof(RegulationsToDisplay));
                                                    }
                                                };
        }


        /// <summary>
        /// Each read returns a new list, so callers that modify it do not affect later reads.
        /// Commercial flights get 13 rows; otherwise the result is 12 recreational rows plus 9
        /// European-rules rows, 21 in all.
        /// </summary>
        public List<RegulationsWithLinks> RegulationsToDisplay
        {
            get
            {
                // Only the recreational branch appends the European-rules section; the commercial
                // branch returns its 13 rows as they are.
                if (FlyNowVM.CommercialFlight)
                {
                    return CommercialRegulations;
                }
                // RecreationalRegulations builds a new list on every read, so appending here
                // cannot pile up European rows across repeated reads. A list kept between reads
                // would grow by 9 rows each time.
                var listToReturn= RecreationalRegulations;
                listToReturn.AddRange(NewEuropeanRules);
                return listToReturn;
            }
        }

        /// <summary>
        /// Unindented heading row, built anew on each read and used only as the first row of the
        /// commercial list.
        /// </summary>
        RegulationsWithLinks GeneralRulesHeader => new RegulationsWithLinks()
        {
            Text = BralevoTextResources.FlyNow_Regulations_General_Header,
            IsHeading = true,
            Indent = 0
        };

        /// <summary>
        /// Blank row that separates sections. It has empty text, Indent 0 and no heading flags, so
        /// it counts as normal text with no bullet glyph.
        /// </summary>
        RegulationsWithLinks Spacer=>new RegulationsWithLinks()
        {
            Text = String.Empty,
            Indent = 0
        };

        /// <summary>
        /// Commercial set in display order: the general heading, four bullet rows, a spacer, a
        /// heading and a subheading for drone flights, then five more bullet rows, 13 rows in
        /// total. No row here sets a Link.
        /// </summary>
        List<RegulationsWithLinks> CommercialRegulations => new List<RegulationsWithLinks>
                                                            {
                                                                GeneralRulesHeader,
                                                                new RegulationsWithLinks()
                                                                {
                                                                    Text=BralevoTextResources.FlyNow_Regulations_Commerical_1,
                                                                    Indent = 1,
                                                                },
                                                                new RegulationsWithLinks()
                                                                {
                                                                    Text=BralevoTextResources.FlyNow_Regulations_Commerical_2,
                                                                    Indent = 1,
                                                                },
                                                                 new RegulationsWithLinks()
                                                                {
                                                                    Text=BralevoTextResources.FlyNow_Regulations_Commerical_3,
                                                                    Indent = 1,
                                                                },
                                                                 new RegulationsWithLinks()
                                                                {
                                                                    Text=BralevoTextResources.FlyNow_Regulations_Commerical_4,
                                                                    Indent = 1,
                                                                },
                                                                Spacer,
                                                                new RegulationsWithLinks()
                                                                {
                                                                    Text=BralevoTextResources.FlyNow_Regulations_Commerical_Drone_Flights_Header,
                                                                    IsHeading = true,
                                                                    Indent = 0
                                                                },
                                                                new RegulationsWithLinks()
                                                                {
                                                                    Text = BralevoTextResources.FlyNow_Regulations_Commerical_Drone_Flights_SubHeader,
                                                                    IsSubHeading = true,
                                                                    Indent = 0
                                                                },
                                                                new RegulationsWithLinks()
                                                                {
                                                                    Text=BralevoTextResources.FlyNow_Regulations_Commerical_5,
                                                                    Indent = 1,
                                                                },
                                                                 new RegulationsWithLinks()
                                                                {
                                                                    Text=BralevoTextResources.FlyNow_Regulations_Commerical_6,
                                                                    Indent = 1,
                                                                },
                                                                 new RegulationsWithLinks()
                                                                {
                                                                    Text=BralevoTextResources.FlyNow_Regulations_Commerical_7,
                                                                    Indent = 1,
                                                                },
                                                                   new RegulationsWithLinks()
                                                                {
                                                                    Text=BralevoTextResources.FlyNow_Regulations_Commerical_8,
                                                                    Indent = 1,
                                                                },
                                                                       new RegulationsWithLinks()
                                                                {
                                                                    Text=BralevoTextResources.FlyNow_Regulations_Commerical_9,
                                                                    Indent = 1,
                                                                },

                                                            };

        /// <summary>
        /// European-rules section: a spacer, a heading, three unindented text rows, three bullet
        /// rows that carry web links, and a closing unindented row, 9 rows in total. The leading
        /// spacer separates it from the last recreational row it follows.
        /// </summary>
        List<RegulationsWithLinks> NewEuropeanRules => new List<RegulationsWithLinks>
                                                {
                                                    Spacer,
                                                    new RegulationsWithLinks()
                                                    {
                                                        Text = BralevoTextResources.NewEuropeanRules_Title,
                                                        IsHeading = true,
                                                        Indent = 0,
                                                    },
                                                    new RegulationsWithLinks()
                                                    {
                                                        Text = BralevoTextResources.NewEuropeanRules_Info,
                                                        Indent = 0,
                                                    },
                                                    new RegulationsWithLinks()
                                                    {
                                                        Text = BralevoTextResources.NewEuropeanRules_Info2,
                                                        Indent = 0,
                                                    },
                                                    new RegulationsWithLinks()
                                                    {
                                                        Text = BralevoTextResources.NewEuropeanRules_Info3,
                                                        Indent = 0,
                                                    },
                                                    NewEuropeanRulesMoreInfo,
                                                    NewEuropeanRulesProfessionalDroneUse,
                                                    NewEuropeanRulesRecreationalDroneUse,
                                                    new RegulationsWithLinks()
                                                    {
                                                        Text = BralevoTextResources.NewEuropeanRules_AppliesAsPer,
                                                        Indent = 0,
                                                    }
                                                };

        /// <summary>
        /// Recreational set: a heading, nine bullet rows, the linked Natura 2000 bullet row, then a
        /// tenth bullet row, 12 rows in total. Unlike the commercial set, it has no general
        /// heading.
        /// </summary>
        private List<RegulationsWithLinks> RecreationalRegulations=> new List<RegulationsWithLinks>()
                                                                    {
                                                                        new RegulationsWithLinks()
                                                                        {
                                                                            Text=BralevoTextResources.FlyNow_Regulations_Recreational_Header,
                                                                            IsHeading = true,
                                                                            Indent = 0
                                                                        },
                                                                        new RegulationsWithLinks()
                                                                        {
                                                                            Text=BralevoTextResources.FlyNow_Regulations_Recreational_1,
                                                                            Indent = 1,
                                                                        },
                                                                        new RegulationsWithLinks()
                                                                        {
                                                                            Text=BralevoTextResources.FlyNow_Regulations_Recreational_2,
                                                                            Indent = 1,
                                                                        },
                                                                        new RegulationsWithLinks()
                                                                        {
                                                                            Text=BralevoTextResources.FlyNow_Regulations_Recreational_3,
                                                                            Indent = 1,
                                                                        },
                                                                        new RegulationsWithLinks()
                                                                        {
                                                                            Text=BralevoTextResources.FlyNow_Regulations_Recreational_4,
                                                                            Indent = 1,
                                                                        },
                                                                        new RegulationsWithLinks()
                                                                        {
                                                                            Text=BralevoTextResources.FlyNow_Regulations_Recreational_5,
                                                                            Indent = 1,
                                                                        },
                                                                        new RegulationsWithLinks()
                                                                        {
                                                                            Text=BralevoTextResources.FlyNow_Regulations_Recreational_6,
                                                                            Indent = 1,
                                                                        },
                                                                        new RegulationsWithLinks()
                                                                        {
                                                                            Text=BralevoTextResources.FlyNow_Regulations_Recreational_7,
                                                                            Indent = 1,
                                                                        },
                                                                       new RegulationsWithLinks()
                                                                        {
                                                                            Text=BralevoTextResources.FlyNow_Regulations_Recreational_8,
                                                                            Indent = 1,
                                                                        },
                                                                        new RegulationsWithLinks()
                                                                        {
                                                                            Text=BralevoTextResources.FlyNow_Regulations_Recreational_9,
                                                                            Indent = 1,
                                                                        },
                                                                        Natura2000,
                                                                        new RegulationsWithLinks()
                                                                        {
                                                                            Text=BralevoTextResources.FlyNow_Regulations_Recreational_10,
                                                                            Indent = 1,
                                                                        }
                                                                    };

        /// <summary>
        /// Bullet row whose Link comes from the text resources. The European-rules rows below
        /// instead take their links from fixed strings.
        /// </summary>
        private RegulationsWithLinks Natura2000 => new RegulationsWithLinks()
                                                            {
                                                                Text = BralevoTextResources.FlyNow_Regulations_General_Natura2000,
                                                                Link = BralevoTextResources.FlyNow_Regulations_General_Natura2000_Link,
                                                                Indent = 1
                                                            };

        /// <summary>
        /// The three European-rules link rows share this shape, Indent 1 plus a Link, and differ
        /// only in their text and target.
        /// </summary>
        private RegulationsWithLinks NewEuropeanRulesMoreInfo => new RegulationsWithLinks()
                                                    {
                                                        Indent = 1,
                                                        Text=BralevoTextResources.NewEuropeanRules_MoreInfo,
                                                        Link = "https://www.rijksoverheid.nl"
                                                    };

        /// <summary>
        /// The target is a fixed string rather than a resource, so it stays the same whatever text
        /// resources are loaded.
        /// </summary>
        private RegulationsWithLinks NewEuropeanRulesProfessionalDroneUse => new RegulationsWithLinks()
                                                                             {
                                                                                 Indent = 1,
                                                                                 Text = BralevoTextResources.NewEuropeanRules_ProfessionalDroneUse,
                                                                                 Link = "https://www.rijksoverheid.nl/onderwerpen/drone/documenten/brochures/2020/09/08/europese-regels-voor-dronepiloten-met-een-rpas-operator-certificate-roc/"
                                                                             };

        /// <summary>
        /// Recreational counterpart of the row above, with the same indent and a fixed-string link.
        /// </summary>
        private RegulationsWithLinks NewEuropeanRulesRecreationalDroneUse => new RegulationsWithLinks()
                                                                          {
                                                                              Indent = 1,
                                                                              Text = BralevoTextResources.NewEuropeanRules_RecreationalDroneUse,
                                                                              Link = "https://www.rijksoverheid.nl/onderwerpen/drone/documenten/brochures/2020/11/10/europese-droneregels-voor-piloten-die-momenteel-recreatief-vliegen/"
                                                                          };
    }

    /// <summary>
    /// One row of the regulations list. The view model sets Text, Link, Indent and the two heading
    /// flags, and the remaining members are computed from them on every read.
    /// </summary>
    public class RegulationsWithLinks
    {
        public string Text { get; set; }
        /// <summary>
        /// Left null on rows without a target, since that is the default for an unset string. Only
        /// four rows in the view model set it.
        /// </summary>
        public string Link { get; set; }
        /// <summary>
        /// Nesting level: the view model uses 0 for headings, spacers and plain paragraphs, and 1
        /// for every bullet row. The derived members also map levels 2 and 3.
        /// </summary>
        public int Indent { get; set; }
        /// <summary>
        /// True for any nonzero Indent. Headings and spacers all use 0, so they are never bullet
        /// rows.
        /// </summary>
        public bool IsBulletPointText => Indent != 0;
        public bool IsHeading { get; set; }
        public bool IsSubHeading { get; set; }
        /// <summary>
        /// False whenever a heading flag is set or Indent is nonzero, so it never overlaps
        /// IsBulletPointText. In the view model it is true only for the spacers and the four
        /// unindented European-rules text rows.
        /// </summary>
        public bool IsNormalText => !IsHeading&&!IsSubHeading&&Indent==0;

        /// <summary>
        /// Left margin of 30 units for each level beyond the first, with the other sides zero.
        /// Indent 1 gives 0, Indent 2 gives 30 and Indent 3 gives 60.
        /// </summary>
        public Thickness IndentThickness => new Thickness(30 * (Indent - 1), 0, 0, 0);

        /// <summary>
        /// Glyph per level, each followed by a space: 1 gives a filled bullet, 2 a hollow circle
        /// and 3 a dash. Any other value, including 0, gives an empty string.
        /// </summary>
        public String BulletPointText => Indent switch
                                         {
                                             3 => "- ",
                                             2 => "○ ",
                                             1 => "• ",
                                             _ => string.Empty,
                                         };
    }
}
