#!/usr/bin/env bash
# Stands in for the exam server's database: builds examserver.db (PubConstant.DBNAME_EXAM) beside this script
# from schema.sql and sample.sql with sqlite3, if the file is missing. --force rebuilds it.
set -euo pipefail
dir="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
db="$dir/examserver.db"
if [[ "${1:-}" == "--force" ]]; then
    rm -f "$db"
fi
if [[ -f "$db" ]]; then
    exit 0
fi
tmp="$db.tmp"
rm -f "$tmp"
cat "$dir/schema.sql" "$dir/sample.sql" | sqlite3 -bail "$tmp"
mv "$tmp" "$db"
echo "built $db"
