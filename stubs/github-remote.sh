#!/usr/bin/env bash
# Stand-in for the GitHub repository that two players share: a bare repository on this machine.
# Usage: stubs/github-remote.sh REMOTE_DIR [TMPDIR]
# Makes the bare repository REMOTE_DIR (once, with a first commit) and, for the given temp folder
# (default: $TMPDIR or /tmp), the clone TMPDIR/SequenceGames that GitStateHelper uses, with a local
# git user. Two players on one machine each run the game with their own TMPDIR.
set -euo pipefail
remote=$(realpath -m "$1")
tmp=${2:-${TMPDIR:-/tmp}}
if [ ! -d "$remote" ]; then
  git init -q --bare -b main "$remote"
  seed=$(mktemp -d)
  git -C "$seed" init -q -b main
  git -C "$seed" -c user.name=Sequence -c user.email=sequence@localhost commit -q --allow-empty -m "Games"
  git -C "$seed" push -q "$remote" main
  rm -rf "$seed"
fi
mkdir -p "$tmp"
git clone -q "$remote" "$tmp/SequenceGames"
git -C "$tmp/SequenceGames" config user.name "Sequence player"
git -C "$tmp/SequenceGames" config user.email player@localhost
echo "$tmp/SequenceGames"
