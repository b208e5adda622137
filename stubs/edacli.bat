#!/usr/bin/env python3
"""Stand-in for the EDA command-line tool, found through PATH as edacli.bat.

edacli.bat -COMMAND -application NAME -edaDesign FILE -status FILE
reads the design file (EDADesign root) and writes the status file (EDAStatus root with status and
message attributes). preSaveAs2 and saveAs2 need an itemId on the top item, and saveAs2 gives the
top item a new UID; preSave and save need a UID on it."""
import sys
import uuid
import xml.etree.ElementTree as ET

DESIGN_NS = "http://www.plmxml.org/Schemas/tceda"
STATUS_NS = "http://www.ugs.com/tc/EDAStatus"


def run(command, design_file):
    tree = ET.parse(design_file)
    item = tree.getroot().find("{%s}Item" % DESIGN_NS)
    if command in ("preSaveAs2", "saveAs2"):
        if not item.get("itemId"):
            return "Error", "The top item has no itemId"
        if command == "saveAs2":
            item.set("UID", uuid.uuid4().hex)
            ET.register_namespace("", DESIGN_NS)
            tree.write(design_file, encoding="utf-8", xml_declaration=True)
        return "Success", ""
    if command in ("preSave", "save"):
        if not item.get("UID"):
            return "Error", "The top item has no UID"
        return "Success", ""
    return "Error", "Unknown command " + command


def main(argv):
    options = dict(zip(argv[1::2], argv[2::2]))
    status, message = run(argv[0].lstrip("-"), options["-edaDesign"])
    ET.register_namespace("", STATUS_NS)
    element = ET.Element("{%s}EDAStatus" % STATUS_NS, status=status, message=message)
    ET.ElementTree(element).write(options["-status"], encoding="utf-8", xml_declaration=True)


if __name__ == "__main__":
    main(sys.argv[1:])
